/*
 * A camera that eases from its current pose to a destination transform over time. An
 * AnimationCurve shapes its progress, and the field of view blends alongside. The camera aims at a
 * CameraLookAtTarget when following the player or when the destination carries a
 * FixedCameraLookAt; otherwise it blends toward the destination's rotation. Setting Target
 * restarts the transition, and TurnOn and Disable toggle the Camera component that IsActive reads.
 * The camera starts disabled, and Update does nothing while paused.
 */
using System;
using UnityEngine;
using Assets.Beldetra.IoC.Cinema.Common;
using Beldetra.Assets.IoC.Cinema._View;

namespace Assets.Beldetra.IoC.Cinema._View
{
    public class CinemaCameraView : CameraView
    {
        public AnimationCurve distance;
        private Vector3 _lerpFromVector;
        private Quaternion _lerpFromRotation;
        private Transform _lerpDestination;
        private float _lerpTime;
        private float _maxLerpTime;
        private float _fovTarget;
        public float InialFieldOfView;
        public CameraLookAtTarget lookAtTransform;
        private bool followPlayer;

        public float DefaultFeildOfView { get; private set; }

        public float FieldOfView { get { return camera.fieldOfView; } set { camera.fieldOfView = value; } }
        /// <summary>
        /// The setter captures the current FOV as the start of the blend, so set it before the
        /// transition runs.
        /// </summary>
        public float FieldOfViewTarget { get { return _fovTarget; } set { InialFieldOfView = FieldOfView; _fovTarget = value; } }

        public bool FollowPlayer { get { return followPlayer; } set { followPlayer = value; } }

        public Transform Target 
        {
            get { return _lerpDestination; } 
            set 
            {
                // An inactive camera jumps straight to the destination, so when it is switched on
                // there is no visible travel.
                if (!IsActive())
                {
                    transform.position = value.position;
                    transform.rotation = value.rotation;
                }
                _lerpDestination = value;
                CalculateLerp(); 
            }
        }

        [Range(1, 10)]
        public float LookatSpeed = 1;

        Vector3 velocity = Vector3.zero;

        protected override void OnAwake()
        {
            base.OnAwake();
            // Records the inspector FOV both as the blend target and as the default that mediators
            // return to.
            FieldOfViewTarget = FieldOfView;
            DefaultFeildOfView = FieldOfView;
            // Every cinema camera starts switched off until a SetActiveCamera signal selects it.
            Disable();
        }

        private void CalculateLerp()
        {
            _lerpTime = 0;
            _lerpFromVector = transform.position;
            _lerpFromRotation = transform.rotation;
            // The duration is distance / LookatSpeed, but at least 1.5 s. For example, 12 units at
            // speed 4 takes 3 s, while 3 units at speed 4 gives 0.75 s, raised to 1.5 s.
            _maxLerpTime = Mathf.Max(Vector3.Distance(_lerpFromVector, _lerpDestination.position) / LookatSpeed, 1.5f);
            velocity = Vector3.zero;
        }

        protected override void Update()
        {
            base.Update();
            if (paused) return;

            if (Target != null)
            {
                float playerspeedMulti = 1;
                if (lookAtTransform != null)
                {
                    float dist = Vector3.Distance(lookAtTransform.Player.GetPlayerTransformObject().TheTransform.position, transform.position);
                    if (dist < 5)
                    {
                        // Within 5 units of the player, time runs faster by 2 − dist/5. For
                        // example, at 2 units the factor is 1.6, and at 0 units it is 2.
                        playerspeedMulti = Mathf.Clamp((1-(dist / 5)) +1, 1, 2);
                    }
                }

                _lerpTime += Time.deltaTime * playerspeedMulti;
                // The curve maps normalized time to a blend factor. Once it reaches 1 or more, the
                // camera is placed exactly on the destination.
                float slerp = distance.Evaluate(_lerpTime / _maxLerpTime);

                if (slerp < 1)
                {
                    transform.position = Vector3.Lerp(_lerpFromVector, Target.position, slerp);
                    FieldOfView = Mathf.Lerp(InialFieldOfView, FieldOfViewTarget, slerp);
                }
                else
                {
                    transform.position = Target.position;
                    transform.position = Target.position;
                    FieldOfView = FieldOfViewTarget;
                }
                if (lookAtTransform != null && FollowPlayer)
                {
                    LookAt(lookAtTransform.transform);
                }
                else
                {
                    FixedCameraLookAt fixedLook = Target.GetComponent<FixedCameraLookAt>();
                    if(fixedLook != null && fixedLook.lookAt != null)
                    {
                        // The mediator has already pointed the look-at target at the fixed
                        // transform, so aiming at lookAtTransform gives a damped view of that
                        // fixed point.
                        LookAt(lookAtTransform.transform);
                    }
                    else if (slerp < 1)
                    {
                        transform.rotation = Quaternion.Lerp(_lerpFromRotation, Target.rotation, slerp);
                    }
                    else
                    {
                        transform.rotation = Target.rotation;
                    }
                }
            }
        }

        public void TurnOn()
        {
            // TurnOn snaps the camera onto the destination before it is enabled, so the first
            // rendered frame is already in place.
            transform.position = Target.position;
            if(lookAtTransform != null)
            {
                if(!IsActive())
                {
                    // The hook and the look-at snap run only on an actual off-to-on switch, not
                    // when TurnOn is called again.
                    OnTurnedOn();
                    lookAtTransform.SnapToTarget();
                }
                LookAt(lookAtTransform.transform);
            }

            // Enabled last, which makes IsActive report true from here on.
            camera.enabled = true;
        }

        protected virtual void OnTurnedOn() { }
        protected virtual void OnTurnedOff() { }

        public void Disable()
        {
            camera.enabled = false;
            OnTurnedOff();
        }

        public void LookAt(Transform target)
        {
            transform.LookAt(target.position);
        }

        /// <summary>
        /// Redirects the shared look-at point; SetLookAtToPlayer restores the player as its target.
        /// </summary>
        public void SetLookAtTransform(Transform lookAtTarget)
        {
            lookAtTransform.target = lookAtTarget;
        }

        public void SetLookAtToPlayer()
        {
            lookAtTransform.Reset();
        }
    }
}
