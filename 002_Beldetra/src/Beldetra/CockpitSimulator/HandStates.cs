/*
 * Defines the hand states the state machine switches between. Each state exposes OnEnter, OnExit
 * and OnStay delegates that default to no-ops, plus abstract joypad and mouse handlers, and calls
 * back into HandMovement to move, rotate or change state. Normal moves the hand freely. The
 * MoveToPosition subclasses run timed reaches and returns that end in a follow-up action, and the
 * throttle and knob states route the joypad to the held control. Of these states, only Normal
 * reacts to mouse points.
 */
using System;

using UnityEngine;

namespace Beldetra.CockpitSimulator
{
    public abstract class MovementState
    {
        HandMovementStates _state;
        public HandMovementStates State
        {
            get
            {
                return _state;
            }
        }

        /// <summary>
        /// Subclasses replace these delegates in their constructors, and the no-op defaults let the
        /// state machine invoke them without null checks.
        /// </summary>
        public Action OnEnter, OnExit, OnStay;

        public MovementState(HandMovementStates state)
        {
            _state = state;
            OnEnter = new Action(EmptyMethod);
            OnExit = new Action(EmptyMethod);
            OnStay = new Action(EmptyMethod);
        }

        public abstract void Input(Vector2 joypad);

        public abstract void MousePosition(Vector3 position);

        private void EmptyMethod()
        {
        }
    }

    public class Normal : MovementState
    {
        protected HandMovement _handMovement;

        public Normal(HandMovement handMovement) : base(HandMovementStates.Normal)
        {
            _handMovement = handMovement;

            // Each frame, the hand turns back towards the shoulder's rotation at handRotateSpeed.
            OnStay = OnStayMethod;
        }

        protected virtual void OnStayMethod()
        {
            _handMovement.RotateHandTowardsShoulder();
        }

        public override void Input(Vector2 joypad)
        {
            _handMovement.Move(joypad);
        }

        public override void MousePosition(Vector3 position)
        {
            _handMovement.MouseMove(position);
        }
    }

    public class MoveToButton : MoveToPosition
    {
        public MoveToButton(HandMovement handMovement) : base(handMovement, HandMovementStates.PressingButton)
        {
            // MoveToPosition multiplies the speed by WarningValue, and _maxTime caps the reach at
            // one second.
            _moveSpeed = 0.5f;
            _maxTime = 1;
        }

        protected override void OnStayMethod()
        {
            base.OnStayMethod();
            _handMovement.RotateHandTowardsShoulder();
        }

        /// <summary>
        /// PushButton switches to ReturnToPosition, so arrival is handled once.
        /// </summary>
        protected override void OnReachDestination()
        {
            _handMovement.PushButton();
        }

        public override void Input(Vector2 joypad)
        {
        }

        public override void MousePosition(Vector3 position)
        {
        }
    }

    public class MoveToSwitch : MoveToPosition
    {
        public MoveToSwitch(HandMovement handMovement) : base(handMovement, HandMovementStates.MovingToSwitch)
        {
            _moveSpeed = 0.6f;
            _maxTime = 1;
        }

        protected override void OnStayMethod()
        {
            base.OnStayMethod();
            _handMovement.RotateHandTowardsShoulder();
        }

        /// <summary>
        /// FlickSwitchStart switches to FlickingSwitch, so arrival fires once.
        /// </summary>
        protected override void OnReachDestination()
        {
            _handMovement.FlickSwitchStart();
        }

        public override void Input(Vector2 joypad)
        {
        }

        public override void MousePosition(Vector3 position)
        {
        }
    }

    /// <summary>
    /// This class is registered twice, under ReturnToPosition and ReleaseThrottle. Both instances
    /// return to the stored point and then set Normal.
    /// </summary>
    public class ReturnToLastPosition : MoveToPosition
    {
        public ReturnToLastPosition(HandMovement handMovement, HandMovementStates state) : base(handMovement, state)
        {
            _moveSpeed = 0.6f;
            _maxTime = 1;
        }

        protected override void OnEnterMethod()
        {
            // The base call resets the timer first, and the swap then makes the previous
            // StartPosition the target.
            base.OnEnterMethod();
            _handMovement.SetDestinationToLastPosition();
        }

        protected override void OnStayMethod()
        {
            base.OnStayMethod();
            _handMovement.RotateHandTowardsShoulder();
        }

        protected override void OnReachDestination()
        {
            _handMovement.SetState(HandMovementStates.Normal);
        }

        public override void Input(Vector2 joypad)
        {
        }

        public override void MousePosition(Vector3 position)
        {
        }
    }

    public class HandOnThrottle : MovementState
    {
        protected HandMovement _handMovement;

        public HandOnThrottle(HandMovement handMovement) : base(HandMovementStates.Throttle)
        {
            _handMovement = handMovement;
            // Each frame the hand is snapped to the control pivot's position and rotation.
            OnStay = OnStayMethod;
        }

        protected virtual void OnStayMethod()
        {
            _handMovement.MoveHandToThrottle();
        }

        public override void Input(Vector2 joypad)
        {
            _handMovement.MoveConsoleInput(joypad);
        }

        public override void MousePosition(Vector3 position)
        {
        }
    }

    public class HoldingKnob : MovementState
    {
        protected HandMovement _handMovement;

        public HoldingKnob(HandMovement handMovement) : base(HandMovementStates.HoldingKnob)
        {
            _handMovement = handMovement;
            OnStay = OnStayMethod;
        }

        /// <summary>
        /// The hand is not moved while it holds a knob; only joypad input is passed on.
        /// </summary>
        protected virtual void OnStayMethod()
        {
        }

        public override void Input(Vector2 joypad)
        {
            _handMovement.MoveConsoleInput(joypad);
        }

        public override void MousePosition(Vector3 position)
        {
        }
    }

    public class ReturnToResting : MoveToPosition
    {
        public ReturnToResting(HandMovement handMovement) : base(handMovement, HandMovementStates.ReturnToResting)
        {
            // This is the slowest move: 0.3 × WarningValue units per second, capped at 1.5
            // seconds.
            _moveSpeed = 0.3f;
            _maxTime = 1.5f;
        }

        protected override void OnStayMethod()
        {
            base.OnStayMethod();
            _handMovement.RotateHandTowardsShoulder();
        }

        /// <summary>
        /// The state stays active after arrival and puts the hand back on the rest point each frame
        /// until something sets a new state.
        /// </summary>
        protected override void OnReachDestination()
        {
        }

        public override void Input(Vector2 joypad)
        {
        }

        public override void MousePosition(Vector3 position)
        {
        }
    }
}
