/*
 * Drives one animated cockpit hand: free movement inside a bounding box, scripted reaches to
 * buttons, switches, throttles and knobs, and the animator flags for pointing, grabbing and
 * reaching. Joypad vectors and mouse points come in through Input and MousePosition and go to
 * whichever MovementState the HandMovementStateMachine has active; those states call back into the
 * helpers here. Most motion is a lerp between StartPosition and EndPosition, so each entry point
 * sets both before it switches state. In the Normal state under keyboard and mouse, Update
 * advances that lerp along mouseControlLerpCurve. OnStart builds the state machine, so Input,
 * MousePosition, State and Update need it to have run.
 */
using Calratec.InputManager.Model;

using System;

using UnityEngine;

namespace Beldetra.CockpitSimulator
{
    public class HandMovement : CockpitSimulatorMono
    {
        [Inject]
        public IInputTypeModel TheInputType { get; set; }

        Button _currentButton;

        public Animator animator;
        protected Bounds bounds;
        /// <summary>
        /// This is the throttle or knob captured by GrabThrottle or GrabKnob. MoveConsoleInput
        /// sends joypad vectors to it while the hand holds it.
        /// </summary>
        ConsoleInputAbstract consoleInput;
        Transform controlPivot;
        public Transform FingerPosition;

        public Hand hand;
        public BoxCollider handBoundsCollider;
        /// <summary>
        /// This callback comes with a button or switch reach and runs on arrival. OnStart sets it
        /// to a no-op, and PushButton and FlickSwitch call it without a null check.
        /// </summary>
        private Action HandInPosition;

        HandMovementStateMachine _stateMachine;

        /// <summary>
        /// ReturnToRestingPosition sets this flag. While it is set, every Point or Grab assignment
        /// first clears both hands' animator flags.
        /// </summary>
        bool locked;

        CockpitSimulatorManager manager;

        public AnimationCurve mouseControlLerpCurve;

        readonly float _handRotateSpeed = 100;

        public Vector3 Offset;

        /// <summary>
        /// Runs when a switch reach arrives: SwitchDown for an off switch, and a no-op for an on
        /// switch whose SwitchUp trigger already fired at the start.
        /// </summary>
        Action onFlickSwitch;
        Transform pivot;
        Vector3 RestingPosition;
        public Transform Shoudler;

        /// <summary>
        /// Divides the distance to give the mouse-lerp duration; a 0.3-unit move takes 0.3 / 0.6 =
        /// 0.5 seconds.
        /// </summary>
        readonly float speed = 0.6f; //modifier for movement

        float time;
        /// <summary>
        /// time and maxTime drive the lerp in Update. maxTime starts at Mathf.Epsilon rather than
        /// zero, so time / maxTime stays finite until MouseMove or MoveToResting sets a real
        /// duration.
        /// </summary>
        float maxTime = Mathf.Epsilon;

        /// <summary>
        /// Any hand value other than Right reads the left parameter, but the setter writes only for
        /// Right or Left.
        /// </summary>
        public bool Point
        {
            get
            {
                if (hand == Hand.Right)
                {
                    return animator.GetBool("RightPoint");
                }
                else
                {
                    return animator.GetBool("LeftPoint");
                }
            }
            set
            {
                // While locked, both hands' flags are cleared before the value is applied, so a
                // true value still ends up set for this hand.
                if (locked)
                {
                    animator.SetBool("RightPoint", false);
                    animator.SetBool("LeftPoint", false);
                }

                // Point and Grab exclude each other: setting one to true clears the other. The
                // clear goes through the other setter with false, which does not call back into
                // this one.
                if (value)
                {
                    Grab = false;
                }

                if (hand == Hand.Right)
                {
                    animator.SetBool("RightPoint", value);
                }
                else if (hand == Hand.Left)
                {
                    animator.SetBool("LeftPoint", value);
                }
            }
        }

        public bool Grab
        {
            get
            {
                if (hand == Hand.Right)
                {
                    return animator.GetBool("RightGrab");
                }
                else
                {
                    return animator.GetBool("LeftGrab");
                }
            }
            set
            {
                if (locked)
                {
                    animator.SetBool("RightGrab", false);
                    animator.SetBool("LeftGrab", false);
                }

                if (value)
                {
                    Point = false;
                }

                if (hand == Hand.Right)
                {
                    animator.SetBool("RightGrab", value);
                }
                else if (hand == Hand.Left)
                {
                    animator.SetBool("LeftGrab", value);
                }
            }
        }

        /// <summary>
        /// Only the right hand has a reach parameter: the left getter returns 0 and the left setter
        /// does nothing. A positive right-hand value also fires the RightButton trigger, so a zero
        /// distance sets the parameter without starting that animation.
        /// </summary>
        public float Reach
        {
            get
            {
                if (hand == Hand.Right)
                {
                    return animator.GetFloat("ButtonDistance");
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                if (hand == Hand.Right)
                {
                    animator.SetFloat("ButtonDistance", value);

                    if (value > 0)
                    {
                        animator.SetTrigger("RightButton");
                    }
                }
            }
        }

        public HandMovementStates State
        {
            get
            {
                return _stateMachine.CurrentState;
            }
            set
            {
                SetState(value);
            }
        }

        /// <summary>
        /// This is the maximum turn per frame in degrees for Quaternion.RotateTowards. At 60 frames
        /// per second and a WarningValue of 1, it comes to 100 / 60 ≈ 1.67 degrees.
        /// </summary>
        float handRotateSpeed
        {
            get
            {
                return _handRotateSpeed * Time.deltaTime * CockpitSimulatorManager.WarningValue;
            }
        }

        public Vector3 StartPosition { get; private set; }
        public Vector3 EndPosition { get; private set; }
        /// <summary>
        /// This is the per-frame scale for joypad movement. It reads the manager instance captured
        /// in OnStart, so Move needs OnStart to have run.
        /// </summary>
        float forceStrength
        {
            get
            {
                return manager.WarningValue * Time.deltaTime;
            }
        }

        public void SwitchUp()
        {
            animator.SetTrigger("SwitchUp");
        }

        public void SwitchDown()
        {
            animator.SetTrigger("SwitchDown");
        }

        protected override void OnStart()
        {
            base.OnStart();

            // This is the fingertip's offset from the hand root. MousePosition subtracts it so
            // that the fingertip, not the root, lands on the pointed-at point.
            Offset = FingerPosition.transform.position - this.transform.position;

            _stateMachine = new HandMovementStateMachine();

            // Each state is keyed by its HandMovementStates value. The two ReturnToLastPosition
            // instances differ only in that key, which keeps the dictionary keys distinct.
            _stateMachine.RegesterMovementState(new MoveToButton(this));
            _stateMachine.RegesterMovementState(new MoveToSwitch(this));
            _stateMachine.RegesterMovementState(new FlickSwitch(this));
            _stateMachine.RegesterMovementState(new ReturnToLastPosition(this, HandMovementStates.ReturnToPosition));
            _stateMachine.RegesterMovementState(new GrabThrottle(this));
            _stateMachine.RegesterMovementState(new ReturnToLastPosition(this, HandMovementStates.ReleaseThrottle));
            _stateMachine.RegesterMovementState(new Normal(this));
            _stateMachine.RegesterMovementState(new HandOnThrottle(this));
            _stateMachine.RegesterMovementState(new GrabKnob(this));
            _stateMachine.RegesterMovementState(new HoldingKnob(this));
            _stateMachine.RegesterMovementState(new ReturnToResting(this));

            _stateMachine.SetState(HandMovementStates.Normal);

            this.transform.rotation = Shoudler.rotation;

            // The resting point is wherever the hand is at start; MoveToResting and
            // ReturnToRestingPosition head back here.
            RestingPosition = this.transform.position;

            manager = CockpitSimulatorManager.Instance;

            // Bounds is a struct, so this holds a snapshot of the collider's bounds at start, and
            // later changes to the collider do not move the clamp box.
            bounds = handBoundsCollider.bounds;

            HandInPosition = () => { };

            // When a minigame ends, each started hand goes back to rest through
            // ReturnToRestingPosition.
            CockpitSimulatorManager.OnMinigameEnd += ReturnToRestingPosition;
        }

        private void Update()
        {
            // The active state ticks first, and the mouse lerp below runs only while that state is
            // Normal.
            _stateMachine.Update();

            if (State == HandMovementStates.Normal)
            {
                if (TheInputType.InputType == Calratec.InputManager.Model.InputType.KeyboardAndMouse)
                {
                    time += Time.deltaTime;

                    // With maxTime 0.5 s, the curve is evaluated at 0.5 after 0.25 s. A value
                    // above 1 skips the move and leaves the hand where the last frame put it.
                    float val = mouseControlLerpCurve.Evaluate(time / maxTime);

                    if (val <= 1)
                    {
                        MoveToPosition(val);
                    }
                }
            }
        }

        public void Input(Vector2 joypad)
        {
            _stateMachine.Input(joypad);
        }

        public void MousePosition(Vector3 position)
        {
            _stateMachine.MousePosition(position - Offset);
        }

        private void LateUpdate()
        {
        }

        public void Move(Vector2 joypad)
        {
            // Displacement grows with the square of stick deflection because joypad is multiplied
            // by its own magnitude. Half deflection (0.5, 0) moves 0.25 × forceStrength along x,
            // and full deflection moves a whole forceStrength. Stick y maps to local z, and local
            // y never changes here.
            this.transform.localPosition += new Vector3(joypad.x, 0, joypad.y) * forceStrength * joypad.magnitude;

            //clipping
            if (this.transform.position.x < bounds.min.x)
            {
                this.transform.position = new Vector3(bounds.min.x, this.transform.position.y, this.transform.position.z);
            }

            if (this.transform.position.x > bounds.max.x)
            {
                this.transform.position = new Vector3(bounds.max.x, this.transform.position.y, this.transform.position.z);
            }

            if (this.transform.position.y < bounds.min.y)
            {
                this.transform.position = new Vector3(this.transform.position.x, bounds.min.y, this.transform.position.z);
            }

            if (this.transform.position.y > bounds.max.y)
            {
                this.transform.position = new Vector3(this.transform.position.x, bounds.max.y, this.transform.position.z);
            }

            if (this.transform.position.z < bounds.min.z)
            {
                this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, bounds.min.z);
            }

            if (this.transform.position.z > bounds.max.z)
            {
                this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, bounds.max.z);
            }
        }

        /// <summary>
        /// Clamps the target to the bounds box on each axis, then starts a fresh lerp from the
        /// current position. Update carries it out over distance / speed seconds; for example, 0.6
        /// units takes one second.
        /// </summary>
        public void MouseMove(Vector3 position)
        {
            Vector3 lookAt = position;

            if (lookAt.y < bounds.min.y)
            {
                lookAt = new Vector3(lookAt.x, bounds.min.y, lookAt.z);
            }

            if (lookAt.y > bounds.max.y)
            {
                lookAt = new Vector3(lookAt.x, bounds.max.y, lookAt.z);
            }

            if (lookAt.x < bounds.min.x)
            {
                lookAt = new Vector3(bounds.min.x, lookAt.y, lookAt.z);
            }

            if (lookAt.x > bounds.max.x)
            {
                lookAt = new Vector3(bounds.max.x, lookAt.y, lookAt.z);
            }

            if (lookAt.z < bounds.min.z)
            {
                lookAt = new Vector3(lookAt.x, lookAt.y, bounds.min.z);
            }

            if (lookAt.z > bounds.max.z)
            {
                lookAt = new Vector3(lookAt.x, lookAt.y, bounds.max.z);
            }

            StartPosition = this.transform.position;
            EndPosition = lookAt;
            maxTime = Vector3.Distance(StartPosition, EndPosition) / speed;
            time = 0;
        }

        public void MoveConsoleInput(Vector2 joypad)
        {
            // Only a hand that holds a knob or the throttle passes vectors on. In any other state
            // the call is ignored, and it is also ignored when nothing has been grabbed yet.
            if (State == HandMovementStates.HoldingKnob || State == HandMovementStates.Throttle)
            {
                if (consoleInput != null)
                {
                    consoleInput.Move(joypad);
                }
            }
        }

        public void SetState(HandMovementStates state)
        {
            _stateMachine.SetState(state);
        }

        /// <summary>
        /// Uses the same setup as MouseMove with the resting point as target. The move advances
        /// only through Update, so it runs only while the state is Normal under keyboard and mouse.
        /// </summary>
        public void MoveToResting()
        {
            StartPosition = this.transform.position;
            EndPosition = RestingPosition;
            maxTime = Vector3.Distance(StartPosition, EndPosition) / speed;
            time = 0;
        }

        public void MoveToPosition(float percComplete)
        {
            this.transform.position = Vector3.Lerp(StartPosition, EndPosition, percComplete);
        }

        /// <summary>
        /// The old start becomes the destination and the current position becomes the new start.
        /// After MoveToButton from point P, entering ReturnToPosition sends the hand back to P.
        /// </summary>
        public void SetDestinationToLastPosition()
        {
            EndPosition = StartPosition;
            StartPosition = this.transform.position;
        }

        public void RotateHandTowardsShoulder()
        {
            this.transform.rotation = Quaternion.RotateTowards(this.transform.rotation, Shoudler.rotation, handRotateSpeed);
        }

        public void RotateHandTowardsSelectedControl()
        {
            this.transform.rotation = Quaternion.RotateTowards(this.transform.rotation, controlPivot.rotation, handRotateSpeed);
        }

        /// <summary>
        /// Snaps rather than lerps; HandOnThrottle calls it every frame, which keeps the hand on
        /// the pivot.
        /// </summary>
        public void MoveHandToThrottle()
        {
            this.transform.position = controlPivot.position;
            this.transform.rotation = controlPivot.rotation;
        }

        /// <summary>
        /// The bypass skips the current state's OnExit. Because locked is set first, the Grab and
        /// Point clears reset both hands' animator flags.
        /// </summary>
        public void ReturnToRestingPosition()
        {
            StartPosition = this.transform.position;
            EndPosition = RestingPosition;
            locked = true;
            Grab = false;
            Point = false;
            _stateMachine.SetStateBypass(HandMovementStates.ReturnToResting);
        }

        public void MoveToButton(Transform pivot, Action InPositionAction, Button button)
        {
            StartPosition = this.transform.position;
            EndPosition = pivot.position;
            // Reach is the distance from the shoulder to the hand at the start of the move, not
            // the distance to the button.
            Reach = Vector3.Distance(Shoudler.position, StartPosition);
            HandInPosition = InPositionAction;
            _currentButton = button;
            SetState(HandMovementStates.PressingButton);
        }

        /// <summary>
        /// The arrival callback runs first, then the button goes in, then the hand enters
        /// ReturnToPosition, whose OnEnter swaps the endpoints to head back to where the reach
        /// began.
        /// </summary>
        public void PushButton()
        {
            HandInPosition();
            _currentButton.PushButtonIn();
            ReleaseButton();
        }

        public void MoveToSwitch(Transform pivot, Action InPositionAction, Switch currentSwitch)
        {
            StartPosition = this.transform.position;
            EndPosition = pivot.position;
            Reach = Vector3.Distance(Shoudler.position, StartPosition);
            HandInPosition = InPositionAction;

            // An on switch gets its SwitchUp trigger as soon as the reach starts and nothing on
            // arrival. An off switch gets SwitchDown on arrival through FlickSwitchStart.
            if (currentSwitch.on)
            {
                onFlickSwitch = () => { };

                SwitchUp();
            }
            else
            {
                onFlickSwitch = SwitchDown;
            }

            SetState(HandMovementStates.MovingToSwitch);
        }

        /// <summary>
        /// The MoveToSwitch state calls this on arrival: it fires the stored switch action, then
        /// moves to FlickingSwitch.
        /// </summary>
        public void FlickSwitchStart()
        {
            onFlickSwitch();
            SetState(HandMovementStates.FlickingSwitch);
        }

        public void FlickSwitch()
        {
            HandInPosition();
        }

        public void ReleaseButton()
        {
            SetState(HandMovementStates.ReturnToPosition);
        }

        public void GrabThrottle(Transform pivot, ConsoleInputAbstract throttle)
        {
            controlPivot = pivot;
            consoleInput = throttle;
            StartPosition = this.transform.position;
            EndPosition = pivot.position;

            SetState(HandMovementStates.GrabTrottle);
        }

        public void ReleaseThrottle(Throttle throttle)
        {
            // The release point goes into StartPosition because the ReleaseThrottle state's
            // OnEnter swaps the endpoints, which makes it the destination and the current position
            // the start.
            StartPosition = throttle.ReleasePosition.position;
            Grab = false;
            throttle.Highlight();

            SetState(HandMovementStates.ReleaseThrottle);
        }

        public void GrabKnob(Transform pivot, ConsoleInputAbstract knob)
        {
            controlPivot = pivot;
            consoleInput = knob;
            StartPosition = this.transform.position;
            EndPosition = pivot.position;

            SetState(HandMovementStates.GrabKnob);
        }

        public void ReleaseKnob()
        {
            SetState(HandMovementStates.ReturnToPosition);
        }
    }
}
