/*
 * Drives the head's turn and tilt animator parameters toward whatever the player should look at.
 * Each call to UpdateHeadRotation picks a point: the override transform first, then the current
 * interaction-wheel item's look-at transform when head rotation is allowed, otherwise nothing.
 * UpdateTargetsToPosition turns that point into signed target angles relative to the player's
 * flattened forward. A look-at weight eases toward the target weight over WeightLerpTime; it sets
 * HasTarget and how fast SmoothDampAngle chases the target angles. Because it accumulates
 * Time.deltaTime, it is meant to be called once per frame.
 */
using UnityEngine;
using Beldetra.InteractiveItem;
using Calratec;
using Beldetra.Common;

namespace Beldetra.Player.Move
{
    public class PlayerHeadMove : IPlayerHeadMove
    {
        /// <summary>
        /// Horizontal angle in degrees past which a point is dropped instead of tracked; also the
        /// divisor when WeightLerpTime is derived.
        /// </summary>
        private const float MAX_HEAD_ROT_ANGLE = 110.0f;
        /// <summary>
        /// Clamp limits in degrees: MaxY for tilt (_targetRotY), MaxX for turn (_targetRotX).
        /// </summary>
        private const float MaxY = 40.0f;
        private const float MaxX = 60.0f;

        public Transform thePlayer;

        private PlayerHeadLookAtTarget _lookAtTarget;
        
        /// <summary>
        /// Current blend weight between 0 (no look) and 1 (full look), eased toward _targetWeight
        /// each frame.
        /// </summary>
        private float _lookAtWeight;
        private float _targetWeight;
        private float initalWeight = 0;
        /// <summary>
        /// Seconds since the target weight last changed; the lerp progress is time /
        /// WeightLerpTime.
        /// </summary>
        private float time;
        private float finalAngle;
        private AnimationCurve Curve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);
        private float WeightLerpTime = 0.3f;

        private float rotX;
        private float rotY;
        
        /// <summary>
        /// Signed target angles in degrees that rotX and rotY are smoothed toward.
        /// </summary>
        private float _targetRotX;
        private float _targetRotY;
        /// <summary>
        /// Velocity state that SmoothDampAngle reads and writes by ref, so it must persist between
        /// frames.
        /// </summary>
        private float dampXSpeed;
        private float dampYSpeed;

        public PlayerHeadMove() : base()
        {
            HeadRotationEnabled = true;
        }

        public Transform HeadUnityTransform { get; set; }

        [Inject]
        public IEnglishAnimatorParams TheAnimatorDriver { get; set; }
        
        public bool HeadRotationEnabled { get; set; }
        
        public bool HasTarget { get; private set; }

        private PlayerHeadLookAtTarget LookAtTarget
        {
            get
            {
                if (_lookAtTarget == null)
                {
                    _lookAtTarget = Finder.FindId<PlayerHeadLookAtTarget>();
                }
                return _lookAtTarget;
            }
        }

        private float TargetWeight
        {
            get { return _targetWeight; }
            // Only a real change restarts the ease, so re-assigning the same value every frame
            // does not reset the timer. The new duration is finalAngle/110*0.6 clamped to 0.3–0.6
            // s; for example, 55 degrees gives 0.3 s.
            set
            {
                if (_targetWeight != value)
                {
                    initalWeight = _lookAtWeight;
                    _targetWeight = value;
                    time = 0.0f;
                    WeightLerpTime = Mathf.Clamp(finalAngle/MAX_HEAD_ROT_ANGLE*0.6f, 0.3f, 0.6f);
                }
            }
        }

        [Inject]
        public InteractionWheelSignals TheInteractionWheelSignals { get; set; }

        public void SetOverrideTarget(Transform overrideTarget)
        {
            _overrideTarget = overrideTarget;
        }

        public void RemoveOverrideTarget()
        {
            _overrideTarget = null;
        }
        
        private Transform _overrideTarget;

        public void UpdateHeadRotation()
        {
            IBeldetraItem item = TheInteractionWheelSignals.GetNowItem();
            // The override wins over the wheel item and skips the IsHeadRotationAllowed check.
            if (_overrideTarget != null)
            {
                UpdateTargetsToPosition(_overrideTarget.position);
            }
            else if (IsHeadRotationAllowed() && item != null)
            {
                var lookAtTransform = item.GetLookAtTransform();

                UpdateTargetsToPosition(lookAtTransform.position);
            }
            else
            {
                // With no target, fade out and recentre the head.
                TargetWeight = 0f;
                _targetRotX = 0f;
                _targetRotY = 0f;
            }
            
            if (_lookAtWeight != TargetWeight)
            {
                // A nonzero target is reached by a linear lerp from initalWeight over
                // WeightLerpTime; for example, with 0.3 s starting from 0, after 0.15 s the weight
                // is 0.5. A zero target snaps the weight to 0 at once.
                if (TargetWeight > 0)
                {
                    time += Time.deltaTime;
                    float linearT = time / WeightLerpTime;
                    if (linearT < 1.0f)
                    {
                        _lookAtWeight = Mathf.Lerp(initalWeight, TargetWeight, linearT);
                    }
                    else
                    {
                        _lookAtWeight = TargetWeight;
                    }
                }
                else
                {
                    _lookAtWeight = 0f;
                }

                // HasTarget is updated only while the weight is still changing.
                HasTarget = _lookAtWeight > 0.5;
            }

            // A higher weight follows faster: weight 0 uses 0.4 s, weight 1 uses 0.1 s, and weight
            // 0.5 uses 0.25 s.
            float smoothTime = Mathf.Lerp(0.4f, 0.1f, _lookAtWeight);

            rotX = Mathf.SmoothDampAngle(rotX, _targetRotX, ref dampXSpeed, smoothTime);
            rotY = Mathf.SmoothDampAngle(rotY, _targetRotY, ref dampYSpeed, smoothTime);
            TheAnimatorDriver.HeadAngle = rotX;
            TheAnimatorDriver.HeadTilt = rotY;
        }

        private void UpdateTargetsToPosition(Vector3 position)
        {
            var dVector = position - HeadUnityTransform.position;
            // Unsigned horizontal angle (0–180) between the player's forward and the direction to
            // the point, both with y removed.
            float fl =
                Vector3.Angle(new Vector3(thePlayer.forward.x, 0f, thePlayer.forward.z), new Vector3(dVector.x, 0f, dVector.z));
            
            TargetWeight = 1.0f;

            if (fl > MAX_HEAD_ROT_ANGLE)
            {
                TargetWeight = 0f;
                _targetRotX = 0f;
                _targetRotY = 0f;
            }
            else
            {
                    // The turn is capped at 60 degrees, even though points up to 110 degrees are
                    // still tracked.
                    _targetRotX = Mathf.Clamp(fl, 0f, MaxX);
                    var dir = Vector3.Cross(new Vector3(thePlayer.forward.x, 0f, thePlayer.forward.z),
                        new Vector3(dVector.x, 0f, dVector.z));
                    // In Unity's left-handed axes, a negative cross y means the point is left of
                    // forward, so the turn becomes negative.
                    if (dir.y < 0f)
                    {
                        _targetRotX = -_targetRotX;
                    }

                    // Tilt is the angle between forward and forward with its y replaced by the raw
                    // height difference. It is capped at 40 and made negative when the point is
                    // below the head.
                    _targetRotY = Vector3.Angle(thePlayer.forward,
                        new Vector3(thePlayer.forward.x, dVector.y, thePlayer.forward.z));
                    _targetRotY = Mathf.Clamp(_targetRotY, 0f, MaxY);
                    if (dVector.y < 0f)
                    {
                        _targetRotY = -_targetRotY;
                    }
                
            }
        }

        public bool IsHeadRotationAllowed()
        {
            // All three must hold: the flag is enabled, IdleRandom is 0, and the wheel allows head
            // look.
            return HeadRotationEnabled && TheAnimatorDriver.IdleRandom == 0 && TheInteractionWheelSignals.IsHeadLookEnabled();
        }
    }
}
