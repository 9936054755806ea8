/*
 * Base for states that lerp the hand from StartPosition to EndPosition along an ease-in-out curve
 * and then run OnReachDestination.
 */
using UnityEngine;

namespace Beldetra.CockpitSimulator
{
    public abstract class MoveToPosition : MovementState
    {
        protected HandMovement _handMovement;

        /// <summary>
        /// Units per second, scaled by the manager's WarningValue.
        /// </summary>
        float MoveSpeed
        {
            get
            {
                return CockpitSimulatorManager.Instance.WarningValue * _moveSpeed;
            }
        }

        protected float currentTime;
        protected float _moveSpeed;
        protected float _maxTime;
        protected AnimationCurve movementCurve;

        public MoveToPosition(HandMovement handMovement, HandMovementStates state) : base(state)
        {
            _handMovement = handMovement;

            OnEnter = OnEnterMethod;
            OnStay = OnStayMethod;

            movementCurve = AnimationCurve.EaseInOut(0, 0, 1, 1);
        }

        protected virtual void OnEnterMethod()
        {
            currentTime = 0;
        }

        protected virtual void OnStayMethod()
        {
            currentTime += Time.deltaTime;
            float distance = Vector3.Distance(_handMovement.EndPosition, _handMovement.StartPosition) / MoveSpeed;
            // A clamp with the value as its own minimum only caps it, so the duration becomes
            // min(distance / MoveSpeed, _maxTime). For example, 0.9 units at MoveSpeed 0.5 would
            // take 1.8 s and is capped to 1 s; after 0.5 s the eased fraction is 0.5. A zero
            // MoveSpeed with a nonzero distance gives an infinite duration, which the cap also
            // turns into _maxTime.
            distance = Mathf.Clamp(distance, distance, _maxTime);
            float percentage = currentTime / distance;
            percentage = movementCurve.Evaluate(percentage);

            if (percentage < 1)
            {
                _handMovement.MoveToPosition(percentage); //lerp the movement
            }
            else
            {
                _handMovement.MoveToPosition(1);
                // This runs every frame from arrival on, until the subclass changes state.
                OnReachDestination();
            }
        }

        protected abstract void OnReachDestination();
    }
}
