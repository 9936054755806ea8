/*
 * Drives the Aled character's movement, animation and nav components, switching between
 * AI-controlled behaviour and scripted or dev control as held in StateController. OnStart builds
 * the nav pair, movement handler, animator helpers and destination handler, and the members that
 * use TheNavPair or _movementHandler need it to have run first. Each frame Update ticks the
 * animator machine and behaviour tree. Under AI control it then updates speed, animator and
 * look-at; otherwise it points the head at the player. Trigger-based proximity and an idle timer
 * decide when Aled turns to face the player and when the player's nav agent becomes an obstacle
 * Aled routes around.
 */
using System;
using System.Collections;
using Assets.Beldetra.IoC.Cinema.Common;
using Assets.Beldetra.IoC.Cinema.Model;
using Calratec.Extensions;
using Calratec.Scripts;
using Calratec.ValueObjects;
using RootMotion.FinalIK;
using Beldetra.Common;
using Beldetra.InteractionWheel;
using Beldetra.ItemCollector;
using Beldetra.Player.Move;
using UnityEngine;
using UnityEngine.AI;

public class AledMoverId : PauseableView
{
    /// <summary>
    /// Scales planar distance to the destination into auto-move speed in GetAutoMoveSpeed; at 24,
    /// any distance from about 0.042 upward gives the full speed of 1.
    /// </summary>
    private const float SPEED_DISTANCE_MULTI = 24f;
    /// <summary>
    /// Angle in degrees past which a turn is needed; both angle checks below compare the absolute
    /// angle against it.
    /// </summary>
    public const float IDLE_PREFORM_TURN_ANGLE_BASE = 90f;
    public ActorToDestination _actorToDestination;
    /// <summary>
    /// Set once the idle timer expires and the player's nav agent is made an obstacle; cleared when
    /// the player gives input or the wheel opens on Aled.
    /// </summary>
    private bool _allowedToMovePastPlayer;
    public AutoPlaceActorToDestination _autoPlaceToDestination;
    /// <summary>
    /// Holds the subscription of _playerStopsAction to the player's joypad signal so that RemoveAll
    /// drops it in one call.
    /// </summary>
    private readonly SignalHandler _allowPlayerMoveSignalHandler = new SignalHandler();
    private NodeCanvas.BehaviourTrees.BehaviourTreeOwner _behaviourTree;
    public ActorJoypadMovementInputHandler _movementHandler;
    private PlayerMoveMono _player;
    public readonly ActorMoveAnimatorParamSetter _paramSetter = new ActorMoveAnimatorParamSetter();
    public ActorTransformObject _transformObject;
    private AledAiBehaviourTree _aledBT;
    /// <summary>
    /// Seconds of idling beside the player after which facing ends and the player can become an
    /// obstacle to route around.
    /// </summary>
    private const float MAX_IDLE_WAIT_TIME = 3f;
    public AledSight TheAledSight { get; set; }
    public AledBody TheAledBody { get; set; }

    [Inject]
    public OutsideAledDestRegionController TheDestinationRegionController { get; set; }

    [Inject]
    public AledDestinationHandler TheDestinationHandler { get; set; }

    [Inject]
    public AledStateController StateController { get; set; }

    [Inject]
    public ICinemaModel CinemaModel { get; set; }

    [Inject]
    public AledOutsideItem OutsideItem { get; set; }

    /// <summary>
    /// Set and cleared by the trigger callbacks when a collider carrying PlayerItemCollectorMono
    /// enters or exits.
    /// </summary>
    public bool IsBesidePlayer;

    [Inject]
    public LordeNor OnScreenLog { get; set; }

    [Inject]
    public AledAnimator TheAledAnimator { get; set; }

    [Inject]
    public AledPlayerChecks ThePlayerChecks { get; set; }

    [Inject]
    public TestableInteractionWheel TheInteractionWheel { get; set; }

    [Inject]
    public IWheelGameMachine TheWheelGameMachine { get; set; }

    [Inject]
    public AledSurfaceACAnimatorSignals TheAnimatorSignals { get; set; }

    /// <summary>
    /// Moves ReadyToFace to RunFacing to FacingEnded in UpdateAledTurnToPlayer, and is reset to
    /// ReadyToFace when the player leaves range or comes into sight.
    /// </summary>
    public FacingPlayerState NowFacingPlayerState;
    public CinemaZone TheAledNowRegionZone;
    /// <summary>
    /// Idle timer in seconds; it grows on each allowMovementAroundPlayer call and is reset to zero
    /// by player joypad input.
    /// </summary>
    private float _waitingTime;

    public Animator TheAnimator;
    public FullBodyBipedIK TheFullBodyBipedIk;
    public readonly AledSurfaceACAnimatorParams TheAnimatorParams = new AledSurfaceACAnimatorParams();
    /// <summary>
    /// Scripted controller; SpecificControlledUpdate delegates to its Update, and StopAledMoving
    /// calls its Exit.
    /// </summary>
    public IAledSpecifiedControl TheSpecifiedControl;
    public bool LogThePositions;
    private AledCrossingPlayerPathResolver _aledCrossingPlayerPathResolver;

    /// <summary>
    /// Deactivates the nav components and stops the agent from driving rotation, so the rotation
    /// set directly here is not overwritten by the agent.
    /// </summary>
    public void SetRotation(Quaternion rotation)
    {
        TheNavPair.SetNavComponentsToDeactivatedState();
        TheNavPair.SetNavAgentUpdateRotation(false);
        transform.rotation = rotation;
    }

    /// <summary>
    /// Sets position before rotation. Both steps deactivate the nav components, so callers such as
    /// the frog control reactivate the agent afterwards.
    /// </summary>
    public void SetTo(Transform destination)
    {
        SetPosition(destination.position);
        SetRotation(destination.rotation);
    }

    /// <summary>
    /// Teleports with NavMeshAgent.Warp instead of pathing there. The nav components are
    /// deactivated and agent position updates switched off first.
    /// </summary>
    public void SetPosition(Vector3 position)
    {
        TheNavPair.SetNavComponentsToDeactivatedState();
        TheNavPair.SetNavAgentUpdatePosition(false);
        TheNavPair.GetNavAgent().Warp(position);
    }

    public void SetAledToChangedDestination()
    {
        TheDestinationRegionController.SetToChangedDestination();
        TheDestinationRegionController.ChangeDestination();
    }


    /// <summary>
    /// OnEnable and OnDisable toggle both trees, so they are created here, before Unity's first
    /// enable.
    /// </summary>
    protected override void OnAwake()
    {
        base.OnAwake();
        _behaviourTree = this.FindMe<NodeCanvas.BehaviourTrees.BehaviourTreeOwner>();
        _aledBT = new AledAiBehaviourTree {Aled = this};
    }

    private void OnEnable()
    {
        _behaviourTree.enabled = true;
        _aledBT.enabled = true;
    }

    private void OnDisable()
    {
        _behaviourTree.enabled = false;
        _aledBT.enabled = false;
    }

    /// <summary>
    /// The player's item collector marks the player as beside Aled. Any other trigger that maps to
    /// a cinema zone becomes the current region zone. Zones are not cleared on exit, so the last
    /// zone entered stays current.
    /// </summary>
    public void MyOnTriggerEnterAledCollider(Collider trigger)
    {
        if (trigger == null)
        {
            return;
        }

        if (trigger.GetComponent<PlayerItemCollectorMono>() != null)
        {
            IsBesidePlayer = true;
        }
        else
        {
            CinemaZone zone = CinemaModel.GetCinemaZone(trigger);
            if (zone != null)
            {
                TheAledNowRegionZone = zone;
            }
        }
    }

    public void MyOnTriggerExitAledCollider(Collider trigger)
    {
        if (trigger == null)
        {
            return;
        }
        if (trigger.GetComponent<PlayerItemCollectorMono>() != null)
        {
            IsBesidePlayer = false;
        }
    }

    /// <summary>
    /// Order matters: the nav pair must exist before the movement handler is built from its agent
    /// and before the destination handler receives that agent. The Animator must be fetched before
    /// the params and TheAledAnimator use it.
    /// </summary>
    protected override void OnStart()
    {
        base.OnStart();
        _helper = new AledDestinationHelper(this);
        _player = Finder.FindMe<PlayerMoveMono>();
        _playerStopsAction = shouldStopAledOnPlayerMove(_player);
        TheFullBodyBipedIk = this.FindMe<FullBodyBipedIK>();

        TheDestinationRegionController.Init();
        _transformObject = new ActorTransformObject(transform);
        _actorToDestination = new ActorToDestination(transform);
        TheNavPair = new ActorNavPair(GetComponent<NavMeshAgent>(), GetComponent<NavMeshObstacle>());
        // The agent starts with position and rotation updates off, so it only plans paths until a
        // control enables updatePosition.
        TheNavPair.SetNavAgentUpdatePosition(false);
        TheNavPair.SetNavAgentUpdateRotation(false);
        _movementHandler = new ActorJoypadMovementInputHandler(_transformObject, new NavAgentDriver(TheNavPair.GetNavAgent()));
        TheAnimator = GetComponent<Animator>();
        this.FindMe<AledItemColliderId>().TheAledMoverId = this;
        TheAnimatorParams.TheAnimator = TheAnimator;
        StateController.RemoveFromState(AledMoverState.PlayerBeside);

        TheNavPair.SetNavComponentsToDeactivatedState();
        TheAnimatorParams.Speed = 0;
        // TheAledAnimator gets its own params object, separate from TheAnimatorParams, though both
        // wrap the same Animator.
        TheAledAnimator.theAnimatorDriver = new AledSurfaceACAnimatorParams {TheAnimator = TheAnimator};
        _paramSetter.theTransformObject = _transformObject;
        TheDestinationHandler.Init(transform, true);
        TheDestinationHandler.TheNavMeshAgent = TheNavPair.GetNavAgent();
        _autoPlaceToDestination = new AutoPlaceActorToDestination(_transformObject, _actorToDestination);


        var aledSight = new AledSight {AledTransform = transform, PlayerTranform = _player.transform};
        TheAledSight = aledSight;

        var aledBody = new AledBody {AledTransform = transform, PlayerTranform = _player.transform};
        TheAledBody = aledBody;

        // Any player joypad input beyond the 0.001 tolerance resets the idle timer, which restarts
        // both facing and moving around the player.
        _signalHandler.AddActionToSignal<Vector2>(x =>
        {
            if (!x.CompareTo(Vector2.zero, 0.001f))
            {
                _waitingTime = 0f;
            }
        },
            _player.theTestPlayer.TheActorJoypadMovementInputHandler.OnJoypadInputFired
        );

        TheAledAnimator.Init(TheAnimator);
        TheAledAnimator.ForceAnimatorToWalking();
        TheAnimatorMachine = new AnimatorMachine(TheAnimator, TheAnimatorSignals.GetStateList());

        // Links the turn blend tree's animator signals to a positioner acting on this transform.
        _turner = new ActorTurnPositioner(transform);
        _turnAnimatorSignalLinkUp = new TurnAnimatorSignalLinkUp(_turner, TheAnimator);
        _turnAnimatorSignalLinkUp.LinkUp(TheAnimatorSignals.BaseLayer_TurnBlendTree);
        _aledCrossingPlayerPathResolver = new AledCrossingPlayerPathResolver(this);
    }

    public Vector2 storedPlanarForward = Vector2.zero;

    /// <summary>
    /// Paused frames skip everything. Under AI control, speed and animator update every frame, and
    /// look-at runs only while the player is in the normal state. Otherwise the head looks at the
    /// player only if the specified control asks for it.
    /// </summary>
    private void Update()
    {
        if (paused)
        {
            return;
        }

        TheAnimatorMachine.Update();
        _aledBT.Update();

        if (StateController.IsAiControlled())
        {
            // _movementHandler is created in OnStart; this guard covers any frame before that.
            if (_movementHandler == null)
            {
                return;
            }
            _movementHandler.TheActorSpeedController.Update();
            UpdateAnimator();

            if (ThePlayerChecks.IsPlayerInNormalState())
            {
                UpdateAledLookAt();
            }
        }
        else
        {
            OutsideItem.SetLookAtTargetToPlayer();

            OutsideItem.HeadLookAtEnabled = TheSpecifiedControl != null && TheSpecifiedControl.ShouldLookAtPlayer;
        }
    }

    /// <summary>
    /// Walking is true above speed 0.001. On the frame ShouldTurn_ first becomes true, the turn
    /// angle and side are latched; the side is the negated sign, so +30° gives -1. While not
    /// turning, the rotate angle follows the current angle every frame.
    /// </summary>
    private void updateAnimatorParams()
    {
        TheAnimatorParams.Walking = _transformObject.TheSpeed > new Speed(0.001f);
        TheAnimatorParams.Speed = _transformObject.TheSpeed.Value;
        TheAnimatorParams.ShouldTurn_ = AledDestinationHelper.IsRotateAngleBiggerThanTurnLimit(_transformObject.TheAngle);

        if(TheAnimatorParams.ShouldTurn_ && !preShouldTurn)
        {
            TheAnimatorParams.TurnAngle = _transformObject.TheAngle.degrees;
            TheAnimatorParams.LeftRight = -Mathf.Sign(_transformObject.TheAngle.degrees);
        }
        else if(!TheAnimatorParams.ShouldTurn_)
        {
            TheAnimatorParams.RotateAngle = _transformObject.TheAngle.degrees;
        }
        preShouldTurn = TheAnimatorParams.ShouldTurn_;
    }

    /// <summary>
    /// The animator machine's late step runs before the transform correction, so the correction is
    /// the last change of the frame.
    /// </summary>
    private void LateUpdate()
    {
        if (paused)
        {
            return;
        }

        TheAnimatorMachine.LateUpdate();
        transform.ZeroOutEularXZ();
    }

    /// <summary>
    /// Head look-at is switched on only when Aled both sees the player and is beside them; this
    /// method never switches it off.
    /// </summary>
    private void UpdateAledLookAt()
    {
        if (TheAledSight.IsSeeingPlayer() && IsBesidePlayer)
        {
            OutsideItem.SetLookAtTargetToPlayer();
            OutsideItem.HeadLookAtEnabled = true;
        }
        UpdateAledTurnToPlayer();
    }

    public bool IsWheelOpenedOnAled()
    {
        return IsWheelOpen() && IsWheelOnAledOutsideItem();
    }

    /// <summary>
    /// When the player is in range but out of sight, more than 3 s of idling ends facing. Otherwise
    /// the turn job is queued once, and the job manager is ticked while it runs. Being out of range
    /// or in sight resets the state to ReadyToFace.
    /// </summary>
    private void UpdateAledTurnToPlayer()
    {
        if (IsWithinPlayerRange() && !TheAledSight.IsSeeingPlayer())
        {
            if (_waitingTime > MAX_IDLE_WAIT_TIME)
            {
                NowFacingPlayerState = FacingPlayerState.FacingEnded;
            }
            else if (NowFacingPlayerState == FacingPlayerState.ReadyToFace)
            {
                NowFacingPlayerState = FacingPlayerState.RunFacing;
                OutsideItem.TheActionCreator.TurnAledToPlayer();
            }
            else if (NowFacingPlayerState == FacingPlayerState.RunFacing)
            {
                TheAledJobManager.Update();
            }
        }
        else
        {
            NowFacingPlayerState = FacingPlayerState.ReadyToFace;
        }
    }

    /// <summary>
    /// Range is touching distance: the obstacle radius plus the player agent radius plus 0.1. For
    /// example, radii 0.4 and 0.3 give 0.8, so a player 0.75 away counts as in range.
    /// </summary>
    public bool IsWithinPlayerRange()
    {
        float wallDistance = TheNavPair.GetNavObstacleRadius() + _player.NavAgent.radius + 0.1f;
        var distance = Vector3.Distance(_player.GetPlayerTransformObject().TheTransform.position, transform.position);
        return distance < wallDistance;
    }

    /// <summary>
    /// The stopping job manager is ticked on every call. The first call enters PlayerBeside and
    /// deactivates nav. Later calls, once facing is not running, handle moving around the player
    /// and stop movement.
    /// </summary>
    public void FullyStopAledMoving()
    {
        AledStoppingJobManager.Update();
        if (!StateController.IsBesidePlayerState())
        {
            StateController.AddToState(AledMoverState.PlayerBeside);
            TheNavPair.SetNavComponentsToDeactivatedState();
        }
        else if (NowFacingPlayerState == FacingPlayerState.FacingEnded ||
                 NowFacingPlayerState == FacingPlayerState.ReadyToFace)
        {
            allowMovementAroundPlayer();
            StopAledMoving();
        }
    }

    public bool IsWheelOnAledOutsideItem()
    {
        return TheInteractionWheel.IsItem(OutsideItem);
    }

    /// <summary>
    /// If the wheel is open on Aled after the player was made an obstacle, Aled becomes the
    /// obstacle again and the player's agent is restored. After more than 3 s idle, with Aled as
    /// obstacle and the wheel closed, the player becomes the obstacle, a destination outside the
    /// player's circle is chosen, and _playerStopsAction is subscribed to undo this on input.
    /// </summary>
    private void allowMovementAroundPlayer()
    {
        if (IsWheelOpen() && IsWheelOnAledOutsideItem() && _allowedToMovePastPlayer)
        {
            _waitingTime = 0f;
            _allowedToMovePastPlayer = false;
            _allowPlayerMoveSignalHandler.RemoveAll();
            TheNavPair.RunActiveNavObstcale();
            PlayerMoveMono playerMoveMono = Finder.FindMe<PlayerMoveMono>();
            playerMoveMono.TheNavPair.RunActiveNavAgent();
        }
        else if (!TheNavPair.IsNavObstacleEnabled())
        {
            _waitingTime = 0f;
            _allowedToMovePastPlayer = false;
        }

        if (_waitingTime > MAX_IDLE_WAIT_TIME && TheNavPair.IsNavObstacleEnabled() && !IsWheelOpen())
        {
            PlayerMoveMono playerMoveMono = Finder.FindMe<PlayerMoveMono>();
            playerMoveMono.TheNavPair.RunActiveNavObstcale();
            _allowedToMovePastPlayer = true;
            TheDestinationRegionController.selectDestinationOutsideOfPlayerCircle();
            // The ContainsCallback check stops the same action from being subscribed again on
            // every frame the condition holds.
            if (!playerMoveMono.theTestPlayer.TheActorJoypadMovementInputHandler.OnJoypadInputFired
                .ContainsCallback(_playerStopsAction))
            {
                _allowPlayerMoveSignalHandler.AddActionToSignal(
                    _playerStopsAction,
                    playerMoveMono.theTestPlayer.TheActorJoypadMovementInputHandler.OnJoypadInputFired);
            }
        }

        // The timer grows by the frame time on every call, including calls that have just reset
        // it.
        _waitingTime += Time.deltaTime;
    }

    /// <summary>
    /// No-op until OnStart replaces it with the closure from shouldStopAledOnPlayerMove.
    /// </summary>
    private System.Action<Vector2> _playerStopsAction = x => { };

    /// <summary>
    /// The returned handler acts only when the player's nav agent is off and input is non-zero. It
    /// re-enables that agent, deactivates Aled's nav if beside, clears the idle state, drops its
    /// own subscription through RemoveAll and lets the region controller maintain its job.
    /// </summary>
    private System.Action<Vector2> shouldStopAledOnPlayerMove(PlayerMoveMono player)
    {
        return axis =>
        {
            if (!player.TheNavPair.IsNavAgentEnabled() && !axis.CompareTo(Vector2.zero, 0.001f))
            {
                player.TheNavPair.RunActiveNavAgent();
                if (IsBesidePlayer)
                {
                    TheNavPair.SetNavComponentsToDeactivatedState();
                }

                _waitingTime = 0f;
                _allowedToMovePastPlayer = false;
                _allowPlayerMoveSignalHandler.RemoveAll();
                TheDestinationRegionController.MaintainJob();
            }
        };
    }

    /// <summary>
    /// If the player is auto-moving, crossing paths are resolved first. Leaving PlayerBeside takes
    /// one call, with nav deactivated; the region controller updates only on later calls.
    /// </summary>
    public void GoingToSpecificDesination()
    {
        if (ThePlayerChecks.IsPlayerAutoMoving())
        {
            resolveAledCrossingPlayerPath();
        }
        if (StateController.IsBesidePlayerState())
        {
            StateController.RemoveFromState(AledMoverState.PlayerBeside);
            TheNavPair.SetNavComponentsToDeactivatedState();
        }
        else
        {
            TheDestinationRegionController.Update();
        }
    }


    private void resolveAledCrossingPlayerPath()
    {
        _aledCrossingPlayerPathResolver.Resolve();
    }

    /// <summary>
    /// Zeroes input, makes Aled a nav obstacle and exits any scripted control; the shown controls
    /// clear IsInit on Exit, so their next Update reruns Init.
    /// </summary>
    public void StopAledMoving()
    {
        StopAledMovingAndMaintainJob();
        TheNavPair.ActivateNavObstacle();
        if (TheSpecifiedControl != null)
        {
            TheSpecifiedControl.Exit();
        }
    }

    /// <summary>
    /// Switching from obstacle to agent takes two calls: the first deactivates all nav components,
    /// the next activates the agent.
    /// </summary>
    public void DoMoveAledToRegionDestionation()
    {
        TheAledJobManager.Update();
        if (TheNavPair.IsNavObstacleEnabled())
        {
            TheNavPair.SetNavComponentsToDeactivatedState();
        }
        else
        {
            TheNavPair.ActivateNavAgent();
        }
    }

    /// <summary>
    /// Zero input is forced through the angle update. The final line keeps only the yaw, dropping
    /// any pitch or roll.
    /// </summary>
    public void StopAledMovingAndMaintainJob()
    {
        _movementHandler.JoypadInput(Vector2.zero, forceUpdateAngle: true);
        TheAnimatorParams.TurnOnSpot = true;
        UpdateAnimatorAndSpeedController();

        if (StateController.IsAiControlled())
        {
            TheDestinationRegionController.MaintainJob();
        }

        transform.rotation = Quaternion.Euler(0, transform.rotation.eulerAngles.y, 0);
    }

    private readonly SignalHandler _signalHandler = new SignalHandler();
    private SignalHandler _theSignalHandler = new SignalHandler();

    /// <summary>
    /// Reruns Init on the scripted control while the state still says specific control; for the
    /// shown controls this queues their job again.
    /// </summary>
    public void ContinueSpecificControlIfRequired()
    {
        if (TheSpecifiedControl != null && StateController.IsSpecificControlled())
        {
            TheSpecifiedControl.Init();
        }
    }

    /// <summary>
    /// The path is reset only when the agent is enabled.
    /// </summary>
    private void StopAutoMove()
    {
        _movementHandler.JoypadInput(Vector2.zero, forceUpdateAngle: true);
        if (TheNavPair.IsNavAgentEnabled())
        {
            TheNavPair.NavAgentResetPath();
        }
    }


    /// <summary>
    /// Runs the move task to completion and then the positioning task, yielding each inner step so
    /// a coroutine runner sees one sequence.
    /// </summary>
    public IEnumerator AutoMoveAndPositionPlayerTask(Transform destination, float speed = 1f)
    {
        IEnumerator task = AutoMovePlayerTask(destination, speed);
        IEnumerator positionTask = _helper.AutoPositionPlayerTask(destination);

        while (task.MoveNext())
        {
            yield return task.Current;
        }

        while (positionTask.MoveNext())
        {
            yield return positionTask.Current;
        }
    }

    public IEnumerator AutoPositionPlayerTask()
    {
        IEnumerator task = _helper.AutoPositionPlayerTask(GetPlanerDestination());

        while (task.MoveNext())
        {
            yield return task.Current;
        }
    }

    /// <summary>
    /// Four phases run in order: wait for an enabled agent and set the destination, wait until it
    /// is set, optionally turn in place, then move. StopAutoMove zeroes input afterwards.
    /// </summary>
    public IEnumerator AutoMovePlayerTask(Transform destination, float speed = 1f)
    {
        IEnumerator waitForEnabledTask = _helper.waitForNavAgentEnabledAndSetDestination(destination);
        IEnumerator waitForDestinationToSetTask = _helper.waitForDestinationToSet(destination);
        IEnumerator attemptTurnBeforeMove = _helper.resolvePreformingBigTurn(destination, speed);
        IEnumerator runMoveTask = _helper.runMoveToDestination(speed);

        while (waitForEnabledTask.MoveNext())
        {
            yield return waitForEnabledTask.Current;
        }

        while (waitForDestinationToSetTask.MoveNext())
        {
            yield return waitForDestinationToSetTask.Current;
        }

        while (attemptTurnBeforeMove.MoveNext())
        {
            yield return attemptTurnBeforeMove.Current;
        }

        while (runMoveTask.MoveNext())
        {
            yield return runMoveTask.Current;
        }
        StopAutoMove();
    }

    /// <summary>
    /// Speed falls as the angle to the path grows and is capped by distance speed times the
    /// multiplier. For example, 60° gives (300-60)/300 = 0.8; with an auto-move speed of 0.5 and
    /// multiplier 1, the target becomes 0.5.
    /// </summary>
    public void AutoPlayerMoveChecking()
    {
        Axis axis = TheDestinationHandler.GetActorsNextAxisDirection();
        if (axis.IsMoving())
        {
            _movementHandler.JoypadInput(axis.GetNormalized(), forceUpdateAngle: true);
            float speedValue = (300 - Mathf.Abs(_transformObject.TheAngle.degrees)) / 300;

            speedValue = Mathf.Min(speedValue, GetAutoMoveSpeed().Value * _transformObject.SpeedMultiplier);

            _movementHandler.TheActorSpeedController.SetTargetSpeed(new Speed(speedValue));
        }
    }

    /// <summary>
    /// Distance 0.01 gives 0.24. Distances under about 0.0083 are clamped up to 0.2, and those
    /// above about 0.042 are clamped to 1.
    /// </summary>
    public Speed GetAutoMoveSpeed()
    {
        float distance = transform.GetDistanceTo(GetPlanerDestination());
        return new Speed(Mathf.Clamp(distance * SPEED_DISTANCE_MULTI, 0.2f, 1f));
    }

    /// <summary>
    /// Returns the handler's own destination Transform after SetPosY with this transform, so any
    /// height change lands on that shared object.
    /// </summary>
    public Transform GetPlanerDestination()
    {
        Transform destination = TheDestinationHandler.Destination;
        destination.SetPosY(transform);
        return destination;
    }

    public bool isRotateAngleBiggerThanTurnLimit()
    {
        return Mathf.Abs(_transformObject.TheAngle.degrees) > IDLE_PREFORM_TURN_ANGLE_BASE;
    }

    /// <summary>
    /// True when the absolute angle exceeds 90°: -120° gives true, 45° gives false.
    /// </summary>
    public bool IsWithinTurnAngleLimit(Angle angle)
    {
        return Mathf.Abs(angle.degrees) > IDLE_PREFORM_TURN_ANGLE_BASE;
    }

    /// <summary>
    /// Disables root motion and raises ShouldTurn_ with the current angle, then waits frame by
    /// frame until the turning animation starts. It then restores root motion and runs until the
    /// animation ends, clearing ShouldTurn_ so the turn is not retriggered. Past 80% of the clip
    /// the tilt is zeroed each frame, and the task ends in idle.
    /// </summary>
    public IEnumerator AutoTurnOnSpotTask()
    {
        Vector2 planarForward = GetPlanerDestination().GetPlanerForward().normalized;
        _movementHandler.JoypadInput(planarForward);
        _movementHandler.TheActorSpeedController.SetTargetSpeed(Speed.Zero);
        transform.ZeroOutEularXZ();

        TheAnimator.applyRootMotion = false;
        TheAnimatorParams.ShouldTurn_ = true;
        TheAnimatorParams.TurnAngle = _transformObject.TheAngle.degrees;
        while (!TheAledAnimator.IsInTurningAnimaiton())
        {
            yield return null;
            transform.ZeroOutEularXZ();
            _movementHandler.JoypadInput(planarForward);
            UpdateAnimator();
        }

        TheAnimator.applyRootMotion = true;
        while (TheAledAnimator.IsInTurningAnimaiton())
        {
            var nt = TheAledAnimator.GetNormTime();
            _movementHandler.JoypadInput(planarForward);
            UpdateAnimator();
            TheAnimatorParams.ShouldTurn_ = false;

            if (nt > 0.8f)
            {
                transform.ZeroOutEularXZ();
            }
            yield return null;
        }

        StopMovementAndSetToIdle();
    }

    /// <summary>
    /// Resets input, turn flags and target speed, pushes them to the animator and restores root
    /// motion, which AutoTurnOnSpotTask disables.
    /// </summary>
    public void StopMovementAndSetToIdle()
    {
        _movementHandler.JoypadInput(Vector2.zero);
        TheAnimatorParams.ShouldTurn_ = false;
        TheAnimatorParams.TurnOnSpot = false;
        _movementHandler.TheActorSpeedController.SetTargetSpeed(Speed.Zero);
        UpdateAnimator();
        TheAnimator.applyRootMotion = true;
    }

    public void UpdatePositionAled()
    {
        UpdatePositionAled(Speed.Zero);
    }

    /// <summary>
    /// Faces the planar destination and feeds the auto-placer the frame time; the no-argument
    /// overload passes zero speed.
    /// </summary>
    public void UpdatePositionAled(Speed speed)
    {
        _movementHandler.JoypadInput(GetPlanerDestination().GetPlanerForward(), forceUpdateAngle: true);
        _movementHandler.TheActorSpeedController.SetTargetSpeed(speed);
        _autoPlaceToDestination.OnUpdate(Time.deltaTime, GetPlanerDestination());
    }

    public bool IsWheelOpen()
    {
        return TheWheelGameMachine.WheelOpen;
    }


    public void SpecificControlledUpdate()
    {
        if (TheSpecifiedControl == null)
        {
            return;
        }
        TheSpecifiedControl.Update();
    }

    /// <summary>
    /// The same per-frame step the scripted controls perform in Update once initialised.
    /// </summary>
    public void DevControlledUpdate()
    {
        TheNavPair.SetNavAgentUpdatePosition(true);
        UpdateAnimatorAndSpeedController();
        TheAledJobManager.Update();
    }

    public void UpdateAnimatorAndSpeedController()
    {
        _movementHandler.TheActorSpeedController.Update();
        UpdateAnimator();
    }

    /// <summary>
    /// Copies only walking, rotate angle and speed from the param setter, into TheAledAnimator's
    /// driver rather than TheAnimatorParams.
    /// </summary>
    public void UpdateAnimator()
    {
        var movementParams = _paramSetter.GetAnimatorMovementParams();
        TheAledAnimator.theAnimatorDriver.Walking = movementParams.Walking;
        TheAledAnimator.theAnimatorDriver.RotateAngle = movementParams.RotateAngle;
        TheAledAnimator.theAnimatorDriver.Speed = movementParams.Speed;
    }

    public bool IsCompletelySpecificControlled()
    {
        return TheSpecifiedControl != null && TheSpecifiedControl.IsCompletelyControlled;
    }

    public bool IsAllowedToMovePastThePlayer()
    {
        return _allowedToMovePastPlayer;
    }


    /// <summary>
    /// Ticked by FullyStopAledMoving. It is separate from TheAledJobManager, which the scripted and
    /// dev controls and the turn-to-player logic tick.
    /// </summary>
    public AledJobManager AledStoppingJobManager = new AledJobManager();
    public AledJobManager TheAledJobManager = new AledJobManager();
    public AnimatorMachine TheAnimatorMachine;
    public bool _getToDestination;
    public AledDestinationHelper _helper;
    /// <summary>
    /// ShouldTurn_ from the previous call, so updateAnimatorParams latches the turn angle only on
    /// the rising edge.
    /// </summary>
    bool preShouldTurn = false;
    private ActorTurnPositioner _turner;
    private TurnAnimatorSignalLinkUp _turnAnimatorSignalLinkUp;

    private void UpdateLog()
    {
    }

    /// <summary>
    /// Created in OnStart; every nav call in this class goes through it.
    /// </summary>
    public ActorNavPair TheNavPair;

    private void lateUpdateLog()
    {
    }
}
