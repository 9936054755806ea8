/*
 * Sets up and drives Aled outside the ship. Init builds the head rotation and an animator state
 * machine, and wires animator enter and exit signals to foot IK, head look-at and control changes.
 * It also picks a ship-exit sequence from the saved level state. Control passes between dev, AI
 * and specific modes through StateController, and specific control hands a scripted controller
 * such as the cliff-edge or after-frog routine to the mover. Talking and ship exit queue job steps
 * that place Aled or the player before dialogue plays.
 */
using System;
using Assets.Beldetra.IoC.Cinema;
using strange.extensions.signal.impl;
using UnityEngine;
using Beldetra;
using Beldetra.Common;
using Beldetra.Loader;
using Beldetra.Player.Move;
using Beldetra.Story;
using UnityWrappers;

public class AledOutsideItem : DialogItem
{
    private readonly SignalHandler _cliffTalkSignalHandler = new SignalHandler();
    [Inject]
    public GameSession Session { get; set; }
    public UnityEngine.Transform LeftHandTransform
    {
        get
        {
            // Looked up on first access and cached in _leftHand.
            if(_leftHand == null)
            {
                _leftHand = TheId.FindId<AledLeftHandId>().transform;
            }
            return _leftHand;
        }
    }

    [Inject] public AledMoverId TheAledMoverId { get; set; }

    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }

    [Inject] public SupplyCrateItem SupplyCrate { get; set; }
    [Inject] public AledExitShipAE AledExitShipAE { get; set; }
    [Inject] public AledToCliffEdgeAsc TheAledToCliffEdgeAsc { get; set; }
    private AledHeadRotation AledHeadRotation;
    [Inject] public FrogToEnglishAE FrogToEnglish { get; set; }
    [Inject] public CheeseToEnglishAE CheeseToEnglish { get; set; }

    public bool HeadLookAtEnabled
    {
        // Reads and writes through to the head rotation, so using it before Init creates that
        // object throws a NullReferenceException.
        get { return AledHeadRotation.HeadRotationEnabled; }
        set { AledHeadRotation.HeadRotationEnabled = value; }
    }

    /// <summary>
    /// Replaced with a fresh instance in Init, which also assigns its animator.
    /// </summary>
    public IAledSurfaceACAnimatorParams TheAnimatorDriver = new AledSurfaceACAnimatorParams();
    public AledSurfaceACAnimatorSignals TheAnimatorSignals = new AledSurfaceACAnimatorSignals();
    private SignalHandler _signalHandler;
    public GerteaSliderPivot SliderPivot;
    public AnimatorMachine TheAnimatorMachine;
    private UnityEngine.Transform _leftHand;
    [Inject] public AledOutsideItemActionCreator TheActionCreator { get; set; }
    [Inject]
    public AledStateController StateController { get; set; } 
    public PlayerMoveGrounder FootIk
    {
        get { return ((AledOutsideItemId)TheId).FootIk; }
    }

    /// <summary>
    /// Must be true for the after-frog walk to start on entering camp.
    /// </summary>
    public bool FrogAndSwissUsedOnAntonine;

    public void Init()
    {
        CollectionPriority = 0;

        // The head rotation shares this driver, so both act on the same animator.
        TheAnimatorDriver = new AledSurfaceACAnimatorParams();
        TheAnimatorDriver.TheAnimator = GetAnimator();
        AledHeadRotation = new AledHeadRotation();
        AledHeadRotation.HeadRotationEnabled = false;
        AledHeadRotation.TheAnimatorDriver = TheAnimatorDriver;
        AledHeadRotation.Aled = ((AledOutsideItemId) TheId).AledTransform.ToUnity();
        AledHeadRotation.HeadUnityTransform = ((AledOutsideItemId) TheId).HeadTransform;

        TheActionCreator.Init(this);
        TheAnimatorMachine = new AnimatorMachine(GetAnimator(), this.TheAnimatorSignals.GetStateList());
        _signalHandler = new SignalHandler();
        // Foot IK is off while ladder-down plays and back on when it exits; for ladder-up it comes
        // back through AledLadderIkAE at 0.82 rather than on exit.
        _signalHandler.AddActionToSignal(DisableFootIk, TheAnimatorSignals.Ladder_LadderDown.OnEnter);
        _signalHandler.AddActionToSignal(EnableFootIk, TheAnimatorSignals.Ladder_LadderDown.OnExit);

        FrogToEnglish.Aled = this;
        FrogToEnglish.Init();

        CheeseToEnglish.Aled = this;
        CheeseToEnglish.Init();

        // FootIk and Aled are set before Init, since Init reads Aled's ladder-up signal and
        // animator.
        var ad = new AledLadderIkAE();
        ad.FootIk = FootIk;
        ad.Aled = this;
        ad.Init();

        _signalHandler.AddActionToSignal(DisableFootIk,
            TheAnimatorSignals.Ladder_LadderUp.OnEnter);

        _signalHandler.AddActionToSignal<CutsceneCameras>(aledWalkToAledAfterFrogPosition, CutsceneSignal);

        // At level state 10, Aled waits under dev control: the player's exit end moves the player
        // to the first-on-planet point, and Aled's door-exit end runs AledExitShipAction.
        if(Session.TheFile.GetLevel(Levels.OutsideImperialise).Player.PlayerLevelState
            == 10)
        {
            AledExitShipAE.Aled = this;
            AledExitShipAE.Init();

            StateController.ToDevControl();
            _signalHandler.AddActionToSignal(PlayerExitShipFinished, 
                thePlayer.theTestPlayer.TheAnimatorSignals.Outside_ShipExit.OnExit);

            _signalHandler.AddActionToSignal(AledExitShipAction,
                TheAnimatorSignals.OpenDoor_ShipExit.OnExit);
        }
        else if(Session.TheFile.GetLevel(Levels.OutsideImperialise).Player.PlayerLevelState
            == 8)
        {
            // At level state 8, Aled waits under dev control and switches to AI with a new
            // destination once the player's ship-exit state ends; other states leave control as it
            // is.
            StateController.ToDevControl();
            _signalHandler.AddActionToSignal(AledToAiControl,
                thePlayer.theTestPlayer.TheAnimatorSignals.Outside_ShipExit.OnExit);
        }

        // Talking goes through OnTalk so the binoculars story state can redirect it.
        OnTalking = OnTalk;

        InitHeadLookAt();
        InitAledWalkingAfterBinoculars();
    }

    private void AledToAiControl()
    {
        StateController.ToAiControl();
        TheAledMoverId.TheDestinationRegionController.ChangeDestination();
    }

    private void InitAledWalkingAfterBinoculars()
    {
        SignalHandler cliffHandler = new SignalHandler();
        // This handler is local and removes its actions after the first binoculars exit, so the
        // switch to the cliff-edge controller happens once.
        cliffHandler.AddActionToSignal(() =>
        {
            StateController.ToSpecificControl();
            TheAledMoverId.TheSpecifiedControl = TheAledToCliffEdgeAsc;
            TheAledToCliffEdgeAsc.Init();
            cliffHandler.RemoveAll();
        }, TheAnimatorSignals.Binoculars_Binoculars.OnExit);
    }

    private void InitHeadLookAt()
    {
        // The look-at target is reset to the player's head marker each time. Head look-at is off
        // while any of the four waiting idles plays and back on when it ends.
        SetLookAtTargetToPlayer();

        HeadLookAtEnabled = true;

        _signalHandler.AddActionToSignals(() =>
                                          {
                                              SetLookAtTargetToPlayer();
                                              HeadLookAtEnabled = false;
                                          }, 
            TheAnimatorSignals.WaitingIdles_Idle1.OnEnter,
            TheAnimatorSignals.WaitingIdles_Idle2.OnEnter,
            TheAnimatorSignals.WaitingIdles_Idle3.OnEnter,
            TheAnimatorSignals.WaitingIdles_Idle4.OnEnter);

        _signalHandler.AddActionToSignals(() =>
                                          {
                                              SetLookAtTargetToPlayer();
                                              HeadLookAtEnabled = true;
                                          },
            TheAnimatorSignals.WaitingIdles_Idle1.OnExit,
            TheAnimatorSignals.WaitingIdles_Idle2.OnExit,
            TheAnimatorSignals.WaitingIdles_Idle3.OnExit,
            TheAnimatorSignals.WaitingIdles_Idle4.OnExit);

    }

    public void Update()
    {
        // Skipped until Init has created the head rotation.
        if(AledHeadRotation != null)
            AledHeadRotation.UpdateHeadRotation();
    }


    public void SetLookAtTarget(UnityEngine.Transform target)
    {  
        AledHeadRotation.Target = target;
    }

    public void SetLookAtTargetToPlayer()
    {
        SetLookAtTarget(Finder.FindMe<EnglishHeadLookAtId>().transform);
    }

    private void OnTalk()
    {
        // During LookBinoculars, talking first walks and positions the player at the crate's
        // binocular spot; otherwise the action creator handles it.
        if (StoryManager.isStateActive(StoryStates.LookBinoculars))
        {
            PositionToCliffAndTalk();
        }
        else
        {
            TheActionCreator.FireTalkAction();
        }
    }

    private void PositionToCliffAndTalk()
    {
        TheActionCreator.RemoveDialogCallback();

        // Whatever the job held is dropped. The new queue runs in order: move to the binocular
        // destination, auto-position, dev control, talk, then dev control again.
        TheJobManager.StopJob();
        TheJobManager.ClearJob();
        TheJobManager.AddToJob(ThePlayerSignals.AutoMoveTask.Invoke(SupplyCrate.EnglishLookBinocularDestination));
        TheJobManager.AddToJob(ThePlayerSignals.AutoPositionTask.Invoke());
        TheJobManager += () => StateController.ToDevControl();
        TheJobManager.AddToJob(TalkAction);
        TheJobManager += () => StateController.ToDevControl();
        TheJobManager.StartJob();
    }

    public void ReturnToAiOnCliffCameraChange()
    {
        // Undoes the cliff sequence: Aled returns to AI with a new destination, SpecialState goes
        // back to 0 and cliff-talk signal actions are dropped.
        TheAledMoverId.TheNavPair.RunActiveNavObstcale();
        StateController.ToAiControl();
        TheAledMoverId.TheDestinationRegionController.ChangeDestination();
        SpecialState = 0;
        _cliffTalkSignalHandler.RemoveAll();
    }

    public void TalkAction()
    {
        // Does nothing when no dialogue is assigned.
        if (Dialogue != null)
        {
            Dialogue.PlayTalk();
        }
    }

    public void InteractionTalkAction()
    {
        if (Dialogue != null)
        {
            Dialogue.PlayInteract();
        }
    }


    [Inject]
    public AledDestinationHandler DestinationHandler { get; set; }

    /// <summary>
    /// Runs when Aled's door ship-exit state ends: colliders and the mover are re-enabled and a
    /// temporary destination is built at Aled's position, facing the player.
    /// </summary>
    private void AledExitShipAction()
    {
        ItemCollider.enabled = true;
        MouseCollider.enabled = true;
        TheAledMoverId.enabled = true;

        var aledDestination = new GameObject("<Aled EncounterDestination>");
        aledDestination.transform.position = TheAledMoverId.transform.position;
        aledDestination.transform.LookAt(Finder.FindMe<PlayerMoveMono>().transform, Vector3.up);
        aledDestination.transform.position = TheAledMoverId.transform.position;

        DestinationHandler.SetDestination(aledDestination.transform);

        var mainJob = TheAledMoverId.TheAledJobManager;
        mainJob.StopJob();
        mainJob.ClearJob();

        // Auto-positioning to that temporary destination runs before the dialogue step.
        mainJob += TheAledMoverId._helper.AutoPositionPlayerTask(aledDestination.transform);
        mainJob += () =>
        {
            // When Dialogue is null this step does nothing, so the switch to AI, the mover
            // reactivation and the destroy in the finish callback never happen.
            if (Dialogue != null)
            {
                TheInteractionWheelSignals.SetHeadLookAtEnabled.Dispatch(true);
                Dialogue.PlayTalk();
                thePlayer.ApplyRootMotionAndReturnToNormalState();
                TheActionCreator.PrepDialogFinishes(() =>
                {
                    StateController.ToAiControl();
                    ActivateAledMover();
                    UnityEngine.Object.Destroy(aledDestination);
                });
            }
        };

        mainJob.StartJob( LogMe.ColorIn("Aled Exit Ship", Color.red));
    }

    private void ActivateAledMover()
    {
        // Removing PositionToCamera lets the behaviour tree's AI branch run, since it skips while
        // IsPositioningToCamera is true.
        TheAledMoverId.TheFullBodyBipedIk.enabled = true;
        TheAledMoverId.enabled = true;
        StateController.RemoveFromState(AledMoverState.PositionToCamera);
    }

    private void DeactivateAledAi()
    {
        // Turns off full-body IK and the mover during the ship exit; ActivateAledMover turns both
        // back on.
        TheAledMoverId.TheFullBodyBipedIk.enabled = false;
        TheAledMoverId.enabled = false;
    }

    public void PlayerExitShip()
    {
        // Reached from AledExitShipAE at 0.7 of the player's exit. Aled goes to dev control with
        // its AI off, and a fresh parameter wrapper on Aled's animator resets and then sets the
        // ship-exit parameters, in that order.
        thePlayer.TheAnimatorParams.WearingHelmet = true;
        StateController.ToDevControl();
        DeactivateAledAi();

        var aledReset = new AledSurfaceACAnimatorParams()
        {
            TheAnimator = GetAnimator(),
            TurnOnSpot = false,
        };
        aledReset.ResetShipExit();
        aledReset.SetShipExit();
    }

    private void PlayerExitShipFinished()
    {
        var playerFirstOnPlanetPositionId = Finder.FindMe<PlayerFirstOnPlanetPositionId>();
        var moveToPosition = playerFirstOnPlanetPositionId.transform;
        
        // Clears the player's job, then chains an auto-move to the first-on-planet point and an
        // auto-position, and starts it; the outside item's colliders are enabled right away.
        thePlayer.theTestPlayer.TheJobMaker.Clear()
            .AutoMove(moveToPosition)
            .AutoPosition().Start();

        var imperialiseOutsideItem = Finder.FindMe<ImperialiseOutsideItemId>().GenericItem;
        imperialiseOutsideItem.ItemCollider.enabled = true;
        imperialiseOutsideItem.MouseCollider.enabled = true;
    }

    [Inject]
    public UseCustsceneCameraSignal CutsceneSignal { get; set; }

    [Inject]
    public AledAfterFrogMoveAsc AfterFrogAsc { get; set; }

    private void aledWalkToAledAfterFrogPosition(CutsceneCameras obj)
    {
        // Only the EnterCamp cut with the frog flag set starts the after-frog controller, which is
        // initialised before specific control is turned on.
        if (obj != CutsceneCameras.EnterCamp) return;
        if (!FrogAndSwissUsedOnAntonine) return;
        
        AfterFrogAsc.Init();
        TheAledMoverId.TheSpecifiedControl = AfterFrogAsc;
        StateController.ToSpecificControl();
    }

    public void StopAudio()
    {

    }

    public void EnableFootIk()
    {
        FootIk.EnableFootIK();
    }

    public void DisableFootIk()
    {
        FootIk.DisableFootIK();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        // The animator machine is null until Init, and stepping it here raises the state signals
        // wired above.
        if (TheAnimatorMachine != null)
        {
            TheAnimatorMachine.Update();
        }
    }

    public override void OnLateUpdate()
    {
        base.OnLateUpdate();
        if (TheAnimatorMachine != null)
        {
            TheAnimatorMachine.LateUpdate();
        }
    }

    public override void SetFromSpecialSave(int saveItemState)
    {
        // Only AtCliffEdge is restored, placing Aled at the ladder destination under the
        // cliff-edge controller; other saved values change nothing.
        var aledOutsideItemIdSpecialStates = (AledOutsideItemId.SpecialStates) saveItemState;

        switch (aledOutsideItemIdSpecialStates)
        {
            case AledOutsideItemId.SpecialStates.AtCliffEdge:
                TheAledMoverId.SetTo(Finder.FindMe<SupplyCrateAledLadderDestinationId>().transform);
                StateController.ToSpecificControl();
                TheAledMoverId.TheSpecifiedControl = TheAledToCliffEdgeAsc;
                TheAledToCliffEdgeAsc.Init();
                break;
        }
    }
}
