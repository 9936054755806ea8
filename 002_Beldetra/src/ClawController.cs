/*
 * Drives a rover claw through an IK solver. Stick signals set a forward and an up velocity and
 * turn a base hinge. FixedUpdate moves a physics reference target by their average, and solver
 * callbacks copy that target into the IK goal before solving. After solving, the claw either eases
 * back to its initial pose (Normal state) or snaps target and reference to where the chain ended.
 * Finders run in OnAwake, handlers are subscribed in OnConstruct, and OnStart records the
 * reference's starting local position.
 */
using Calratec;
using Calratec.Extensions;
using Calratec.InputManager;
using UnityEngine;
using Beldetra.Common;

public class ClawController : Id
{
    private RoverClawBaseHindgeId _baseHindge;
    private RoverClawFinalHindgeId _finalHinge;
    private Vector3 _forwardVelocity;
    private RoverClawIkRefTargetId _ikRefTarget;
    private RoverClawIkSolverId _ikSolver;
    private RoverClawIkTargetId _ikTarget;
    private Vector3 _initialIkRefPosition;
    private bool _isMoveJoystickMoving;
    private RoverBodyRefId _roverBodyRef;
    private RoverColliderOffsetId _roverColliderOffset;
    private Vector3 _upVelocity;

    private SignalHandler _signalHandler = new SignalHandler();

    [Inject]
    public RoverMiniGameClawInputSignals ClawInputSignals
    {
        get;
        set;
    }

    [Inject]
    public RoverMiniGameNormalInputSignals NormalInputSignals
    {
        get;
        set;
    }

    [Inject]
    public RoverMinigameSignals TheRoverSignals
    {
        get;
        set;
    }

    [UnityMessage]
    protected override void OnStart()
    {
        base.OnStart();

        _initialIkRefPosition = _ikRefTarget.transform.localPosition;
        setOffsetOff();
    }

    [PostConstruct]
    public void OnConstruct()
    {
        // Uses _ikSolver found in OnAwake.
        _ikSolver.solver.OnPostUpdate += afterIkUpdate;
        _ikSolver.solver.OnPreUpdate += beforeIkUpdate;

        // Without ClawInputSignals, no input or minigame-start handlers are registered,
        // TheRoverSignals included.
        if (ClawInputSignals != null)
        {
            _signalHandler = new SignalHandler();

            _signalHandler.AddActionToSignal<ITwoAxisControl>(forwardClawMove, ClawInputSignals.Move.OnStay);
            _signalHandler.AddActionToSignal<ITwoAxisControl>(upClawMove, ClawInputSignals.AuxilliaryMove.OnStay);

            _signalHandler.AddActionToSignal(stateToNormal, ClawInputSignals.LeftAuxilliary.OnUp);

            _signalHandler.AddActionToSignal(BeginMinigame, TheRoverSignals.StartRoverMinigame);
        }
    }
    
    protected override void OnDestroy()
    {
        if (_signalHandler != null)
        {
            _signalHandler.RemoveAll();
        }

        if (_ikSolver != null)
        {
            _ikSolver.solver.OnPostUpdate -= afterIkUpdate;
        }

        base.OnDestroy();
    }

    void BeginMinigame()
    {
        stateToNormal();
        // A lerp factor of 1 snaps the claw straight to its initial pose instead of easing.
        UpdateClawToInitialPosition(1.0f);
    }

    protected override void OnAwake()
    {
        base.OnAwake();

        _ikRefTarget = Beldetra.Common.Finder.FindId<RoverClawIkRefTargetId>();
        _baseHindge = this.FindId<RoverClawBaseHindgeId>();
        _ikSolver = this.FindId<RoverClawIkSolverId>();
        _roverColliderOffset = Beldetra.Common.Finder.FindId<RoverColliderOffsetId>();
        _ikTarget = this.FindId<RoverClawIkTargetId>();
        _roverBodyRef = Beldetra.Common.Finder.FindId<RoverBodyRefId>();
        _finalHinge = this.FindId<RoverClawFinalHindgeId>();
    }

    [UnityMessage]
    void FixedUpdate()
    {
        // Averages the two stick contributions: forward (0,0,1) and up (0,1,0) give a velocity of
        // (0, 0.5, 0.5).
        _ikRefTarget.GetComponent<Rigidbody>().velocity = (_forwardVelocity + _upVelocity) * 0.5f;
    }

    void moveBaseHinge(float movementEquation)
    {
        _baseHindge.transform.Rotate(Vector3.up, movementEquation);
    }

    void forwardClawMove(ITwoAxisControl axisControl)
    {
        var aXis = axisControl.Value;

        // Values within 0.0001 count as centred; the flag also stops upClawMove from turning the
        // hinge while this stick turns it.
        _isMoveJoystickMoving = System.Math.Abs(aXis.x) > 0.0001f;
        if (_isMoveJoystickMoving)
        {
            // Degrees per call: full deflection at a 0.02 s delta turns 1 * 0.02 * 100 = 2
            // degrees; the auxiliary stick uses 50, half that rate.
            moveBaseHinge(aXis.x * Time.deltaTime * 100);
        }
        _forwardVelocity = _baseHindge.transform.forward.normalized * aXis.y;
    }

    void upClawMove(ITwoAxisControl axisControl)
    {
        var aXis = axisControl.Value;
        _upVelocity = _baseHindge.transform.up * aXis.y;
        if (System.Math.Abs(aXis.x) > 0.0001f && !_isMoveJoystickMoving)
        {
            moveBaseHinge(aXis.x * Time.deltaTime * 50);
        }
    }

    void stateToNormal()
    {
        // Sends a FakeTwoAxisControl through both stay signals so forwardClawMove and upClawMove
        // recompute the velocities from its value.
        ClawInputSignals.Move.OnStay.Dispatch(new FakeTwoAxisControl());
        ClawInputSignals.AuxilliaryMove.OnStay.Dispatch(new FakeTwoAxisControl());

        _ikRefTarget.GetComponent<Rigidbody>().velocity = Vector3.zero;
        NormalInputSignals.SetState.Dispatch(RoverMiniGameInputContext.RoverMiniGameStates.Normal);
        Beldetra.Common.Finder.FindMe<RoverMoveId>().releaseBreak();
    }

    void beforeIkUpdate()
    {
        if (NormalInputSignals.GetState() != RoverMiniGameInputContext.RoverMiniGameStates.Normal)
        {
            // Outside Normal state the solver aims at wherever the physics-driven reference target
            // has moved.
            _ikTarget.transform.localPosition = _ikRefTarget.transform.localPosition;
        }
    }

    void afterIkUpdate()
    {
        // Runs every solver update, before the state branch, so the body reference follows this
        // object in both states.
        _roverBodyRef.transform.rotation = transform.rotation;
        _roverBodyRef.transform.localPosition = transform.position;

        if (NormalInputSignals.GetState() == RoverMiniGameInputContext.RoverMiniGameStates.Normal)
        {
            UpdateClawToInitialPosition(Time.deltaTime * 1.0f);
        }
        else
        {
            // Pulls the goal and the reference back to the chain's final hinge, so the next step
            // starts from where the chain actually reached.
            _ikTarget.transform.position = _finalHinge.transform.position;
            _ikRefTarget.transform.localPosition = _ikTarget.transform.localPosition;
        }

    }

    void UpdateClawToInitialPosition(float lerpTime)
    {
        // Called with deltaTime each frame, this covers that fraction of the remaining distance,
        // giving exponential easing; with 1 it lands exactly.
        _ikRefTarget.transform.localPosition = Vector3.Lerp(_ikRefTarget.transform.localPosition, _initialIkRefPosition, lerpTime);

        // Clears only yaw, so the base hinge turns back to face forward while keeping its other
        // angles.
        Vector3 quat = _baseHindge.transform.localRotation.eulerAngles;
        quat.y = 0.0f;
        _baseHindge.transform.localRotation = Quaternion.Lerp(_baseHindge.transform.localRotation, quat.ToQuaternion(), lerpTime);
        _ikTarget.transform.localPosition = _ikRefTarget.transform.localPosition;

    }

    void setOffsetOff()
    {
        var pos = _roverColliderOffset.transform.position;
        // Keeps x and z but sets the collider offset's world height to 1000.
        pos.y = 1000.0f;
        _roverColliderOffset.transform.position = pos;
    }
}
