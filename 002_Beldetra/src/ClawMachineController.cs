/*
 * Drives the claw machine. Input from the Move signal, or from the virtual stick when it is
 * active, is stored and read each physics step by a state machine that pushes the claw's
 * rigidbody. Play runs StartX → MoveX on up input → StopX on release, then MoveZ on left input →
 * StopZ on release, which enables the button. Grab is allowed only in StopZ. Grabbing chains
 * coroutines: try to grab, carry to the drop position, open the claw, wait, then return to start.
 * The return to start is also used on cancel and on re-enable.
 */
using Calratec;
using Calratec.InputManager;
using Beldetra.Refactored;
using Calratec.Scripts;
using strange.extensions.context.api;
using strange.extensions.mediation.api;
using strange.extensions.injector.api;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ClawMachineController: BGView {

	[Inject]
	public ClawMachineSignals TheClawMachineSignals { get; set; }

	[Inject]
	public PlayerSignals ThePlayerSignals { get; set; }

    public GrabMechanism TheGrabMechanism;
    public SFXView Motor;
    public SFXView Button;

	const float DirectionSensitivity = 0.8f;
	ClawMachineState _state;

	/// <summary>
	/// Only real changes take effect. The motor sound plays in the two Move states and stops in
	/// every other state.
	/// </summary>
	ClawMachineState State { get{ return _state; } set {
			if(_state != value) {
				_state = value;
                if (_state == ClawMachineState.MoveX || _state == ClawMachineState.MoveZ)
                {
                    Motor.Play();
                }
                else
                {
                    Motor.Stop();
                }
			}
		}
	}

    /// <summary>
    /// Also serves as the neutral dead zone: stick magnitudes under 0.3 count as released.
    /// </summary>
    const float speed = 0.3f;

	SignalHandler theSignalHandler;

	public float MinXLimit;
	public float MaxXLimit;

	public float MinZLimit;
	public float MaxZLimit;

	const float MoveForce = 40f;

	[PostConstruct]
	public void OnConstruct ()
	{
		theSignalHandler = new SignalHandler();
		theSignalHandler.AddActionToSignal(StartUsingVirtualStick, TheClawMachineSignals.UseVirtualStick);
		theSignalHandler.AddActionToSignal(StopUsingVirtualStick, TheClawMachineSignals.StopVirtualStick);

		theSignalHandler.AddActionToSignal<ITwoAxisControl>(MoveVirtualStick, TheClawMachineSignals.VirtualStickMove);

		theSignalHandler.AddActionToSignal<ITwoAxisControl>(OnMove, TheClawMachineSignals.Move.OnStay);
		theSignalHandler.AddActionToSignal(Grab, TheClawMachineSignals.Select.OnUp);

		theSignalHandler.AddActionToSignal(Cancel, TheClawMachineSignals.Cancel.OnUp);

		State = ClawMachineState.StartX;
	}

	public Rigidbody ClawBase;

	ITwoAxisControl lastInput;

	/// <summary>
	/// If the object is disabled mid-run and enabled again, the claw is driven back to the start
	/// before play can resume.
	/// </summary>
	void OnEnable() {
		if(State != ClawMachineState.StartX) {
			StartCoroutine (ReturnToStart ());
		}
	}

	void StartUsingVirtualStick()
	{
		useVirtualStick = true;
	}

	void StopUsingVirtualStick()
	{
		useVirtualStick = false;
	}

	bool useVirtualStick;
	/// <summary>
	/// Forwards virtual stick input into the same Move signal as physical input, so OnMove handles
	/// both.
	/// </summary>
	void MoveVirtualStick(ITwoAxisControl control) {
		if(useVirtualStick) {
			TheClawMachineSignals.Move.OnStay.Dispatch(control);
		}
	}

	void OnMove(ITwoAxisControl control) {
		this.lastInput = control;
	}

	/// <summary>
	/// Clears the stored input so FixedUpdate stops steering. Only from StopZ does it also disable
	/// the button and send the claw home.
	/// </summary>
	void Cancel()
	{
        ThePlayerSignals.ReturnToRestingState.Dispatch();
		lastInput = null;
		if (GrabbableStates.Contains(State))
		{
			TheClawMachineSignals.DisableButton.Dispatch();
			StartCoroutine(ReturnToStart());
		}
	}

	bool isNeutral(Vector2 value)
	{
		return value.magnitude < speed;
	}

	/// <summary>
	/// A dot product above 0.8 accepts directions within about 37 degrees of up; IsLeft applies the
	/// same test for left.
	/// </summary>
	bool IsUp(Vector2 value)
	{
		return Vector2.Dot(value.normalized, Vector2.up) > DirectionSensitivity;
	}

	bool IsLeft(Vector2 value)
	{
		return Vector2.Dot(value.normalized, Vector2.left) > DirectionSensitivity;
	}

	/// <summary>
	/// The button signal and sound fire on every press, even when the current state ignores it.
	/// </summary>
	void Grab()
	{
		TheClawMachineSignals.PushButton.Dispatch();

		Button.Play();

		if(GrabbableStates.Contains(State))
		{
			TheClawMachineSignals.DisableButton.Dispatch();
			State = ClawMachineState.Grab;
			StartCoroutine(DoGrab());
		}
	}

    const float distForce = 200f;

	/// <summary>
	/// Waits for the grab mechanism's own coroutine to finish before switching to Drop and starting
	/// the drop sequence.
	/// </summary>
	IEnumerator DoGrab()
	{
		State = ClawMachineState.Grab;

		yield return StartCoroutine (TheGrabMechanism.TryToGrab ());

        State = ClawMachineState.Drop;

		StartCoroutine (Drop ());
	}

	/// <summary>
	/// Nothing happens until input has arrived. The latest input is reused every step until it is
	/// replaced, or cleared by Cancel.
	/// </summary>
	void FixedUpdate()
	{
		if(lastInput == null) {
			return;
		}

		TheClawMachineSignals.MoveJoystick.Dispatch(lastInput);

		if (State == ClawMachineState.StartX)
		{
            // A neutral stick in StartX ends the step. If up was pushed, the state is now MoveX
            // and the chain below runs OnMoveX in the same step.
            if (OnStartX())
            {
                return;
            }
		}

		if (State == ClawMachineState.StopX)
		{
			OnStopX();
		}
		else if (State == ClawMachineState.StopZ)
		{
			OnStopZ();
		}
		else if (State == ClawMachineState.MoveX)
		{
			OnMoveX();
		}
		else if (State == ClawMachineState.MoveZ)
		{
			OnMoveZ();
		}
	}

	void OnMoveZ()
	{
		if (isNeutral(lastInput.Value))
		{
			TheClawMachineSignals.EnableButton.Dispatch();
			State = ClawMachineState.StopZ;
		}
		else if (IsLeft(lastInput.Value))
		{
			// Left input pushes along the claw's local negative Z, but only while it is above
			// MinZLimit. At the limit the motor sound stops while the state stays MoveZ.
			Vector3 top = new Vector3(0f, 0f, -1f);
			Vector3 realtop = ClawBase.transform.TransformDirection(top);

			if (ClawBase.transform.localPosition.z > MinZLimit)
			{
				ClawBase.AddForce(MoveForce * realtop); 
			}
			else
			{
				Motor.Stop();
			}
		}

	}

	void OnMoveX()
	{
		// Releasing the stick moves to StopX, and pushing left switches to MoveZ. After that, X
		// movement is not entered again until the claw returns to StartX.
		if (isNeutral(lastInput.Value))
		{
			State = ClawMachineState.StopX;
		}
		else if (IsUp(lastInput.Value))
		{
			Vector3 top = new Vector3(-1f, 0f, 0f);
			Vector3 realtop = ClawBase.transform.TransformDirection(top);

			if (ClawBase.transform.localPosition.x > MinXLimit)
			{
				ClawBase.AddForce(MoveForce * realtop);	
			}
			else
			{
				Motor.Stop();
			}
		}
		else if (IsLeft(lastInput.Value))
		{
			State = ClawMachineState.MoveZ;
		}
	}

	void OnStopZ()
	{
		if(isNeutral(lastInput.Value))
		{
			return;
		}

		// From StopZ only left input resumes movement, and it disables the button again; up is
		// ignored.
		if (IsLeft(lastInput.Value))
		{
			TheClawMachineSignals.DisableButton.Dispatch();
			State = ClawMachineState.MoveZ;
		}
	}

	void OnStopX()
	{
		if(isNeutral(lastInput.Value))
		{
			return;
		}

		if (IsUp(lastInput.Value))
		{
			State = ClawMachineState.MoveX;
		}
		else if (IsLeft(lastInput.Value))
		{
			State = ClawMachineState.MoveZ;
		}
	}

	bool OnStartX()
	{
		if(isNeutral(lastInput.Value))
		{
			return true;
		}

		if (IsUp(lastInput.Value))
		{
			State = ClawMachineState.MoveX;
		}

		return false;
	}

	void OnDrop()
	{

	}

	public Transform DropPosition;
	public Transform StartPosition;

	/// <summary>
	/// Moves along Z first, then along X, to the drop position before opening the claw.
	/// </summary>
	IEnumerator Drop()
    {
        // go to drop region
        yield return StartCoroutine (ReturnZ(DropPosition));

		yield return StartCoroutine (ReturnX(DropPosition));

        // open up the claws
		TheGrabMechanism.OpenClaw();

        // wait a few seconds
        yield return new WaitForSeconds(2);

        // return to start
		yield return StartCoroutine(ReturnToStart());
    }

	/// <summary>
	/// The Return state matches no branch in FixedUpdate, so input is ignored until the claw is
	/// home and StartX is restored.
	/// </summary>
	IEnumerator ReturnToStart()
	{
		State = ClawMachineState.Return;
		yield return StartCoroutine (ReturnZ (StartPosition));
		yield return StartCoroutine (ReturnX (StartPosition));
		State = ClawMachineState.StartX;
	}

	IEnumerator ReturnZ(Transform destination)
	{
        Motor.Play();
        // Steps once per physics update until within 0.01 of the destination, then zeroes the
        // velocity so the claw stops there.
        while (Mathf.Abs(destination.localPosition.z - ClawBase.transform.localPosition.z) > 0.01f)
		{
			MoveDirection(new Vector3(0f, 0f, destination.localPosition.z - ClawBase.transform.localPosition.z));

			yield return new WaitForFixedUpdate();
		}

        Motor.Stop();
        ClawBase.velocity = Vector3.zero;
	}

	IEnumerator ReturnX(Transform destination)
	{
		Motor.Play();
		while (Mathf.Abs(destination.localPosition.x - ClawBase.transform.localPosition.x) > 0.01f)
		{
            MoveDirection(new Vector3(destination.localPosition.x - ClawBase.transform.localPosition.x, 0f, 0f));

            yield return new WaitForFixedUpdate();
		}

        Motor.Stop();
        ClawBase.velocity = Vector3.zero;
    }

    /// <summary>
    /// Force is 200 per unit of remaining distance, capped at 52 (40×1.3), and velocity is capped
    /// at five times the distance. For example, 0.5 away gives force 100 capped to 52 with a speed
    /// cap of 2.5, while 0.1 away gives force 20 with a speed cap of 0.5, so the claw slows as it
    /// arrives.
    /// </summary>
    void MoveDirection(Vector3 distance)
    {
        Vector3 realTop = ClawBase.transform.TransformDirection(distance);
        Vector3 target = Vector3.ClampMagnitude(realTop * distForce, MoveForce * 1.3f);
        ClawBase.AddForce(target);
        ClawBase.velocity = Vector3.ClampMagnitude(ClawBase.velocity, distance.magnitude * 5);
    }

	/// <summary>
	/// Grab and cancel act only in StopZ, which is reachable only after moving on both axes.
	/// </summary>
	ClawMachineState[] GrabbableStates = new ClawMachineState[]{ClawMachineState.StopZ};
}
