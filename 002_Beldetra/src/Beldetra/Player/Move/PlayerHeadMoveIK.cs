/*
 * Makes the head look at the current interaction-wheel item through FinalIK's LookAtIK instead of
 * animator parameters. It moves a shared PlayerHeadLookAtTarget object that the solver targets and
 * fades the solver's IKPositionWeight between 0 and 1. Each UpdateHeadRotation measures the angle
 * between the player's rotation and the direction to the item, then chooses weight 1 or 0. A far
 * jump is handled by fading out, repositioning, and fading back in. LookAtIk must be assigned
 * before the first update, because the lazy target lookup writes to its solver.
 */
using UnityEngine;
using RootMotion.FinalIK;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Calratec;

namespace Beldetra.Player.Move
{
    public class PlayerHeadMoveIK : IPlayerHeadMove
    {
        /// <summary>
        /// Angle cutoff in degrees for tracking an item; also the divisor for WeightLerpTime.
        /// </summary>
        private const float MAX_HEAD_ROT_ANGLE = 130.0f;

        public Transform thePlayer;

        private PlayerHeadLookAtTarget _lookAtTarget;
        
        private float _targetWeight;
        private float initalWeight = 0;
        private float time;
        private float finalAngle;
        private float WeightLerpTime = 0.3f;

        public PlayerHeadMoveIK() : base()
        {
            HeadRotationEnabled = true;
        }

        public LookAtIK LookAtIk { get; set; }

        public Vector3 HeadUnityTransform { get; set; }

        [Inject]
        public IEnglishAnimatorParams TheAnimatorDriver { get; set; }
        
        public bool HeadRotationEnabled { get; set; }
        
        public bool HasTarget { get; private set; }
        
        /// <summary>
        /// On first access, the found target object is bound as the solver's target.
        /// </summary>
        private PlayerHeadLookAtTarget LookAtTarget
        {
            get
            {
                if (_lookAtTarget == null)
                {
                    _lookAtTarget = Finder.FindId<PlayerHeadLookAtTarget>();
                    LookAtIk.solver.target = _lookAtTarget.transform;
                }
                return _lookAtTarget;
            }
        }

        private float TargetWeight
        {
            get { return _targetWeight; }
            // Only a real change restarts the fade, starting from the solver's current weight.
            // Duration is finalAngle/130*0.6 clamped to 0.3–0.6 s; for example, 65 degrees gives
            // 0.3 s and 130 gives 0.6 s.
            set
            {
                if (_targetWeight != value)
                {
                    initalWeight = LookAtIk.solver.IKPositionWeight;
                    _targetWeight = value;
                    time = 0.0f;
                    WeightLerpTime = Mathf.Clamp(finalAngle/MAX_HEAD_ROT_ANGLE*0.6f, 0.3f, 0.6f);
                }
            }
        }

        [Inject]
        public InteractionWheelSignals TheInteractionWheelSignals { get; set; }

        public void UpdateHeadRotation()
        {
            IBeldetraItem item = TheInteractionWheelSignals.GetNowItem();
            if (IsHeadRotationAllowed() && item != null)
            {
                var lookAtTransform = item.GetLookAtTransform();

                // Measured from the player's position, with height included.
                var directionDiff = lookAtTransform.position - thePlayer.position;
                var lookRotation = Quaternion.LookRotation(directionDiff);

                // Quaternion.Angle compares full rotations, so vertical offset also adds to this
                // angle.
                finalAngle = Quaternion.Angle(lookRotation, thePlayer.rotation);

                if (finalAngle < MAX_HEAD_ROT_ANGLE)
                {
                    TargetWeight = 1.0f;
                    // While the head is already looking (weight above 0.05), the target is moved
                    // with false, but only if the new point is within 1.0 of it. Otherwise the
                    // weight fades to 0. Once the weight is at or below 0.05, the target is placed
                    // with true and fades back in.
                    if (LookAtIk.solver.IKPositionWeight > 0.05f)
                    {
                        if (LookAtTarget.DistanceToTarget(lookAtTransform.position) > 1.0f)
                        {
                            TargetWeight = 0f;
                        }
                        else
                        {
                            TargetWeight = 1.0f;
                            LookAtTarget.SetPosition(lookAtTransform, false);
                        }
                    }
                    else
                    {
                        TargetWeight = 1.0f;
                        LookAtTarget.SetPosition(lookAtTransform, true);
                    }
                }
                else
                {
                    TargetWeight = 0f;
                }
            }
            else
            {
                TargetWeight = 0f;
            }

            // Both fading in and fading out are linear lerps here; nothing snaps to zero.
            if (LookAtIk.solver.IKPositionWeight != TargetWeight)
            {
                time += Time.deltaTime;
                float linearT = time / WeightLerpTime;
                if (linearT < 1.0f)
                {
                    LookAtIk.solver.IKPositionWeight = Mathf.Lerp(initalWeight, TargetWeight, linearT);
                }
                else
                {
                    LookAtIk.solver.IKPositionWeight = TargetWeight;
                }

                // HasTarget is true once the solver weight is above half.
                HasTarget = LookAtIk.solver.IKPositionWeight > 0.5;
            }
        }

        public void SetOverrideTarget(Transform overrideTarget)
        {
        }

        public void RemoveOverrideTarget()
        {
        }

        public bool IsHeadRotationAllowed()
        {
            // Same gate as the animator-driven head: enabled, IdleRandom 0, and wheel head look
            // on.
            return HeadRotationEnabled && TheAnimatorDriver.IdleRandom == 0 && TheInteractionWheelSignals.IsHeadLookEnabled();
        }
    }
}
