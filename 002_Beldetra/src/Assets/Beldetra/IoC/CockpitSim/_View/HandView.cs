/*
 * Drives one cockpit hand. Each frame it lets the cursor switch the state machine between Idle and
 * Active. It then runs the current state's OnStay and updates pointing plus cursor enter and leave
 * on the selected object. The state objects call back into MoveActive, OnRest, MoveToObject,
 * Interact and OnReturn. These place the wrist either by SmoothDamp toward a point offset so the
 * finger lands there, or by a curve-timed lerp toward an object's hand position. InteractDown
 * starts an interaction, InteractUp ends a held one, and the paired OtherHand is consulted to
 * decide which hand answers Select.
 */
using System;
using UnityEngine;
using Beldetra.CockpitSimulator;
using Debug = UnityEngine.Debug;
using Assets.Scripts;
using Calratec.Scripts;
using Calratec.InputManager.Model;
using InputType = Calratec.InputManager.Model.InputType;

namespace Assets.Beldetra.IoC.CockpitSim._View {
  public class HandView : BGView, IHand {
    public HandAnimator handAnimator;
    /// <summary>
    /// Elbow transform from the IK controller, set in OnStart; wrist rotation is aimed along the
    /// elbow-to-wrist direction.
    /// </summary>
    private Transform elbow;
    [Range(0.1f, 10.0f)]
    public float speed;
    public AnimationCurve handMovement;
    private Vector3 startPos;
    private Vector3 endPos;

    public Transform restingPosition;
    public Transform fingerPosition;
    public Transform flickSwitchPosition;

    public CockpitIKControler ikController;
    public CurserPosition curserPosition;
    public Hand hand;
    /// <summary>
    /// The paired hand, read by IsTheActiveHand; a moving hand also clears its LastToMove flag.
    /// </summary>
    public HandView OtherHand;
    /// <summary>
    /// True for the hand that moved most recently; it breaks the tie when both hands are active
    /// with selections.
    /// </summary>
    private bool LastToMove = false;
    /// <summary>
    /// SmoothDamp velocity carried from one MoveWrist call to the next.
    /// </summary>
    private Vector3 velocity = Vector3.zero;

    /// <summary>
    /// Up vectors and Euler offsets per hand, read by GetIKRotation.
    /// </summary>
    public Vector3 LEFT_AXIS = new Vector3(0, 0, 0);
    public Vector3 LEFT_OFFSET = new Vector3(0, 90, 0);
    public Vector3 RIGHT_AXIS = new Vector3(0, -1, 0);
    public Vector3 RIGHT_OFFSET = new Vector3(180, -90, -90);
    /// <summary>
    /// Added to the cursor position only for touch input, in GetCurserPosition.
    /// </summary>
    public Vector3 mobileOffset;
    private IHandStateMachine HandStateMachine;
    private IInteractableObj interactingObj;
    public Transform joystickTarget;
    private InputType inputType;

    /// <summary>
    /// Comparing the current selection with the last one that got CurserEnter means enter and leave
    /// are sent only when the selection changes.
    /// </summary>
    private IInteractableObj MouseOver;
    private IInteractableObj LastMouseOver;

    public Hand Hand
    {
      get
      {
        return this.hand;
      }
    }

    /// <summary>
    /// Checks run in order: grabbing wins, the other hand's grab loses, then a selection is needed.
    /// Example: both hands are active and both have selections; this hand answers only if it moved
    /// last.
    /// </summary>
    public bool IsTheActiveHand
    {
      get
      {
        if (this.handAnimator.Grab)
        {
          return true;
        }
        else if (this.OtherHand.handAnimator.Grab)
        {
          return false;
        }
        else if (this.curserPosition.HasObjectSelected())
        {
          if (this.isActive() && !this.OtherHand.isActive())
          {
            return true;
          }
          else if (this.isActive() && this.OtherHand.isActive())
          {
            return !this.OtherHand.curserPosition.HasObjectSelected() || this.LastToMove;
          }
          else if (!this.OtherHand.curserPosition.HasObjectSelected())
          {
            // This hand is not active but has a selection the other hand lacks.
            return true;
          }
        }
        return false;
      }
    }

    public void SetControls(InputType type)
    {
      inputType = type;
    }

    /// <summary>
    /// Needs the IK controller and restingPosition assigned; Update relies on the state machine
    /// created here.
    /// </summary>
    protected override void OnStart()
    {
      this.elbow = GetElbow();
      this.transform.position = this.restingPosition.position;
      // MoveWrist runs before the state machine exists; the null check in isInteracting keeps
      // FingerPosition usable here.
      this.MoveWrist(this.transform.position);
      this.HandStateMachine = new HandStateMachine(this);
      // The finger position is taken to screen space and back, and only its x and y are kept;
      // joystickTarget keeps its own z.
      var joytickScreenSpace = Camera.main.WorldToScreenPoint(this.fingerPosition.position);
      var joytickWorldSpace = Camera.main.ScreenToWorldPoint(joytickScreenSpace);
      this.joystickTarget.position = new Vector3(joytickWorldSpace.x, joytickWorldSpace.y, this.joystickTarget.position.z);
    }

    public void Update()
    {
      // Cursor state changes Idle and Active into each other only; Locked, Interact and Returning
      // are left untouched.
      if (this.HandStateMachine.isIdle())
      {
        if (this.curserPosition.Active && this.HandStateMachine.CurrentState != HandStates.Active)
        {
          this.HandStateMachine.Activate();
        }
        else if (this.curserPosition.Idle && this.HandStateMachine.CurrentState != HandStates.Idle)
        {
          this.HandStateMachine.Rest();
        }
      }

      this.HandStateMachine.Update();

      // Hover feedback applies only while Idle or Active, so it does not disturb an ongoing
      // interaction.
      if (HandStateMachine.canInteract())
      {
        if (this.curserPosition.HasObjectSelected())
        {
          this.MouseOver = this.curserPosition.GetSelectedObject();
          if(this.LastMouseOver != MouseOver)
          {
            // Enter on the new object is sent before leave on the old one.
            MouseOver.CurserEnter();
            if(this.LastMouseOver != null )
            {
              this.LastMouseOver.CurserLeave();
            }
            this.LastMouseOver = MouseOver;
          }

          // Buttons and switches get the pointing pose on hover; other types do not change the
          // pose here.
          if (this.curserPosition.GetSelectedObject().Type == CockpitObjType.Button || this.curserPosition.GetSelectedObject().Type == CockpitObjType.Switch )
          {
            this.Point();
          }
        }
        else
        {
          if(this.LastMouseOver != null)
          {
            this.LastMouseOver.CurserLeave();
            this.LastMouseOver = null;
          }
          this.StopPoint();
          this.StopGrab();
        }
      }

      // isMoving also counts Interact and Returning, so an interacting hand holds the LastToMove
      // tie-break.
      if (this.isMoving())
      {
        this.LastToMove = true;
        this.OtherHand.LastToMove = false;
      }
    }

    /// <summary>
    /// This is the vector from the finger point to the wrist, using the flick-switch point while
    /// interacting with a switch. Adding it to a target gives the wrist position that puts that
    /// point on the target.
    /// </summary>
    private Vector3 FingerPosition
    {
      get
      {
        if (this.interactingObj != null && this.isInteracting() && interactingObj.Type == CockpitObjType.Switch)
        {
          return this.transform.position - this.flickSwitchPosition.position;
        }
        else
        {
          return this.transform.position - this.fingerPosition.position;
        }
      }
    }

    public void GiveControl()
    {
      // Leaves the initial Locked state for Idle, or stays Locked if Lock has already been called.
      this.HandStateMachine.Rest();
    }

    public void Lock()
    {
      this.HandStateMachine.Lock();
      // CurserLeave is sent to both the object in hand and the hovered object, so neither stays
      // highlighted.
      if (this.interactingObj != null)
      {
        this.interactingObj.CurserLeave();
      }
      if (this.curserPosition.HasObjectSelected())
      {
        this.curserPosition.GetSelectedObject().CurserLeave();
      }
      this.StopPoint();
    }

    public void FlickSwitch()
    {
      // Requires an earlier InteractDown to have set interactingObj.
      interactingObj.InteractDown();
    }

    public void OnRest()
    {
      // Subtracting the wrist-to-finger vector cancels the FingerPosition that MoveWrist adds, so
      // the wrist itself heads to restingPosition. Without a switch interaction, this is the same
      // offset MoveWrist uses.
      this.MoveWrist(this.restingPosition.position - (this.transform.position - this.fingerPosition.position));
      // The cursor is snapped to the finger, so it starts there when the hand next becomes active.
      this.curserPosition.transform.position = this.fingerPosition.position;
    }

    public void MoveActive()
    {
      this.MoveWrist(this.GetCurserPosition());
    }

    /// <summary>
    /// Returns false before OnStart has created the state machine.
    /// </summary>
    public bool isInteracting()
    {
      if (this.HandStateMachine == null)
      {
        return false;
      }

      return this.HandStateMachine.CurrentState == HandStates.Interact || this.HandStateMachine.CurrentState == HandStates.Returning;
    }

    public bool isActive()
    {
      if (this.HandStateMachine == null)
      {
        return false;
      }
      return this.HandStateMachine.isActive();
    }

    public bool isMoving()
    {
      return this.curserPosition.IsMoving || this.isInteracting();
    }

    public bool isActiveorIdle()
    {
      if (this.HandStateMachine == null)
      {
        return false;
      }

      return this.HandStateMachine.isActive() || this.HandStateMachine.isIdle();
    }

    public bool holdingThrottle()
    {
      // HandMovementPlane reads this to freeze the cursor while a throttle is gripped.
      return this.isInteracting() && this.interactingObj != null && this.interactingObj.Type == CockpitObjType.Throttle;
    }

    public void InteractDown()
    {
      // Only a hand in Idle or Active with a selection can start an interaction; presses at other
      // times do nothing.
      if (this.curserPosition.HasObjectSelected() && this.HandStateMachine.canInteract())
      {
        this.interactingObj = this.curserPosition.GetSelectedObject();
        this.interactingObj.OnStartInteract();
        this.HandStateMachine.Interact();
        // The lerp is aimed at the object's HandPosition and is stepped each frame by
        // InteractingState through MoveToObject.
        this.StartLerp(interactingObj.HandPosition.position);

        if (this.interactingObj.Type == CockpitObjType.Switch)
        {
          this.Point();
        }

        if (this.interactingObj.Type == CockpitObjType.Switch)
        {
          // The object's current On value picks which flick animation plays.
          if (this.interactingObj.On)
          {
            this.handAnimator.SwitchUp();
          }
          else
          {
            this.handAnimator.SwitchDown();
          }
        }

        if (this.interactingObj.Type == CockpitObjType.Throttle)
        {
          this.handAnimator.Grab = true;
        }
      }
    }

    public void InteractUp()
    {
      // Only holdable objects are released here; buttons and switches end their interactions
      // through Interact or the switch animation.
      if (this.interactingObj != null && this.interactingObj.IsHoldable())
      {
        this.HandStateMachine.Rest();
        this.interactingObj.InteractUp();
        if (this.interactingObj.Type == CockpitObjType.Throttle)
        {
          this.handAnimator.Grab = false;
        }
      }
    }

    /// <summary>
    /// Called once by InteractingState when MoveToObject reports arrival. Buttons are pressed and
    /// the hand returns at once; throttles are gripped and stay in Interact until InteractUp.
    /// </summary>
    public void Interact()
    {

      if (this.interactingObj.Type == CockpitObjType.Button)
      {
        this.interactingObj.InteractDown();
        this.Return();
      }

      else if (this.interactingObj.Type == CockpitObjType.Throttle)
      {
        this.handAnimator.Grab = true;
        this.interactingObj.InteractDown();
        // Clearing LastMouseOver makes the next hover pass send CurserEnter again.
        this.LastMouseOver = null;
      }
    }

    public bool MoveToObject()
    {
      // While paused, progress stops and arrival is never reported.
      if (Time.timeScale <= 0)
        return false;

      // A holdable object's handle may move, so its target position and rotation are refreshed
      // every frame.
      if (this.interactingObj.IsHoldable())
      {
        this.dest = this.interactingObj.HandPosition.position;
        this.targetRotation = GetInteractRotationEstimate(this.dest);
      }

      float prog = LerpWrist();
      var offset = Vector3.Distance(restingPosition.position, this.interactingObj.HandPosition.position);
      this.handAnimator.Reach = Mathf.Max(0, offset);

      // Arrival means the interact curve has reached 1 or more.
      return prog >= 1.0;
    }

    public void Return()
    {
      this.HandStateMachine.Return();
    }

    public void OnReturn()
    {
      this.MoveWrist(this.GetCurserPosition());
      // Returning ends when the finger is within 0.05 units of the cursor target; the hand then
      // rests as Idle, or Locked if locked.
      if (Vector3.Distance(fingerPosition.position, this.GetCurserPosition()) < 0.05f)
      {
        this.HandStateMachine.Rest();
      }
    }

    #region Animation Stuff
    public AnimationCurve interactCurve;

    private float time = 0.0f;
    private float lerpTime;
    private Vector3 initialPosition;
    private Quaternion initialRotation;
    private Vector3 dest;
    private Quaternion targetRotation;

    /// <summary>
    /// Example: a distance of 1.0 and speed 2 give max(1.2, 2.0) / 2 = 1.0 s; a distance of 0.3
    /// gives max(1.2, 0.6) / 2 = 0.6 s, so short reaches have a minimum duration.
    /// </summary>
    private void StartLerp(Vector3 destination)
    {
      this.dest = destination;
      this.targetRotation = GetInteractRotationEstimate(dest);

      this.initialPosition = this.transform.position;
      this.initialRotation = this.transform.rotation;
      this.time = 0.0f;
      this.lerpTime = Mathf.Max(1.2f, Vector3.Distance(initialPosition, dest) * 2.0f) / speed;
    }

    private float LerpWrist()
    {
      time += Time.deltaTime;

      // interactCurve maps normalized time to progress; the curve's shape sets easing and when 1
      // is reached.
      float prog = this.interactCurve.Evaluate(this.time / this.lerpTime);

      var position = this.dest;
      // For non-holdable objects the finger is placed on the destination; for holdable ones, or
      // with no object, the wrist goes to the destination itself.
      if (this.interactingObj != null && !this.interactingObj.IsHoldable())
      {
        position = position + this.FingerPosition;
      }
      // Once progress reaches 1 the pose is snapped to the target, so overshoot from the curve is
      // not applied.
      if (prog < 1.0f)
      {
        this.transform.rotation = Quaternion.Lerp(this.initialRotation, this.targetRotation, prog);
        this.transform.position = Vector3.Lerp(this.initialPosition, position, prog);
      }
      else
      {
        this.transform.rotation = this.targetRotation;
        this.transform.position = position;
      }

      return prog;
    }
    #endregion

    #region Private methods
    private Transform GetElbow()
    {
      Transform elbow;
      if (this.hand == Hand.Left)
      {
        elbow = this.ikController.GetLeftElbow();
      }
      else
      {
        elbow = this.ikController.GetRightElbow();
      }
      return elbow;
    }

    private void RotateWrist()
    {
      Vector3 direction = this.transform.position - this.elbow.position;
      this.transform.rotation = this.GetIKRotation(direction);
    }

    private Quaternion GetIKRotation(Vector3 lookAtPosition)
    {
      // For the right hand, RIGHT_AXIS is used as the up vector and RIGHT_OFFSET as the Euler offset.
      Vector3 axis = this.hand == Hand.Left ? LEFT_AXIS : RIGHT_AXIS;
      Vector3 offset = this.hand == Hand.Left ? LEFT_OFFSET : RIGHT_OFFSET;
      return Quaternion.LookRotation(lookAtPosition, axis) * Quaternion.Euler(offset);
    }

    private float GetRotationNeeded()
    {
      Vector3 direction = this.transform.position - this.elbow.position;
      // Angle in degrees between the current rotation and a look rotation along the elbow-to-wrist
      // direction.
      return Quaternion.Angle(this.transform.rotation, Quaternion.LookRotation(direction));
    }

    private void MoveWrist(Vector3 position)
    {
      if (Time.timeScale <= 0)
        return;

      // Rotation is updated from the current wrist position before the move, so it lags the move
      // by one step.
      this.RotateWrist();
      Vector3 destination = position + this.FingerPosition;
      // SmoothDamp's smoothing time is 1 / speed; for example, speed 2 gives about 0.5 s to
      // approach the target.
      this.transform.position = Vector3.SmoothDamp(this.transform.position, destination, ref velocity, 1 / this.speed);
    }

    private Vector3 GetCurserPosition()
    {
      Vector3 curserPosition = this.curserPosition.transform.position;
      if (inputType == InputType.TouchDevice)
      {
        curserPosition = curserPosition + this.mobileOffset;
      }
      return curserPosition;
    }

    private Quaternion GetInteractRotationEstimate(Vector3 destPosition)
    {
      // Throttles dictate the grip rotation through their HandPosition.
      if (this.interactingObj.Type == CockpitObjType.Throttle)
      {
        return this.interactingObj.HandPosition.rotation;
      }

      // Aim from the midpoint between the elbow and a point one unit above the IK controller
      // toward the target.
      Vector3 direction = destPosition - ((this.ikController.transform.position + new Vector3(0, 1.0f, 0) + this.elbow.position) / 2.0f);
      return this.GetIKRotation(direction);
    }

    private void Point()
    {
        this.handAnimator.Point = true;
    }

    private void StopPoint()
    {
      this.handAnimator.Point = false;
    }

    private void Grab()
    {
      this.handAnimator.Grab = true;
    }

    private void StopGrab()
    {
      this.handAnimator.Grab = false;
    }
    #endregion
  }
}
