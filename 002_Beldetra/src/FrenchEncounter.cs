/*
 * Runs a scripted encounter once the player walks into this trigger while the EncounterFrench
 * story state is active. Entering clears and disables item collection, stops dialogue, starts the
 * encounter camera, moves the characters and walks the player slowly to EncounterDestination,
 * where the dialogue plays. A complete dialogue end restores normal control and re-enables
 * collection. A FrenchEncounterRun dialogue signal instead sends the player sprinting to
 * RunAwayDestination and hands the Aled mover to the run-away control. ClearJob is called before
 * each new job is built.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.signal.impl;
using Beldetra.Common;
using UnityEngine.SceneManagement;
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.InteractiveItem;
using Beldetra.Story;
using Beldetra.Story.Model;
using Beldetra.ItemCollector;
using Beldetra.Refactored;
using Beldetra.Player.Move;

public class FrenchEncounter : View {
    public Transform EncounterDestination;
    public Transform RunAwayDestination;

    public DTOwner Dialogue;

    [Inject]
    public AledStateController StateController { get; set; }

    [Inject]
    public AledFrenchEncounterStartAsc AledStartAsc { get; set; }

    [Inject]
    public AledFrenchEncounterRunAwayAsc AledRunAwayAsc { get; set; }

    [Inject]
    public Beldetra.Story.Model.IStoryManager StoryManager { get; set; }

    [Inject]
    public IPlayerMoveMono Player { get; set; }

    [Inject]
    public Beldetra.Story.ProgressStorySignal TheProgressStorySignal { get; set; }

    [Inject]
    public PlayerJobManager TheJobManager { get; set; }

    [Inject]
    public PlayerSignals ThePlayerSignals { get; set; }

    [Inject]
    public Calratec.Dialog.DialogSignals TheDialogueSignals { get; set; }

    [Inject]
    public FrenchEncounterSignals TheFrenchEncounterSignals { get; set; }

    [Inject]
    public DialogueSignalNodeSignals DialogueSignals { get; set; }

    [Inject]
    public AntoineItem Antoine { get; set; }

    [Inject]
    public PierreItem Pierre { get; set; }

    [Inject]
    public AledMoverId TheAled { get; set; }

    [Inject]
    public PlayerItemCollectorSignals CollectorSignals { get; set; }

    [Inject]
    public Calratec.Dialog.IDialogueModel DialogueModel { get; set; }

    [Inject]
    public InteractionWheelSignals IWSignals { get; set; }

    [PostConstruct]
    public void OnConstruct() {
        // Registered after injection because DialogueSignals is an injected property; OnDestroy
        // removes the same listener.
        DialogueSignals.FrenchEncounterRun.AddListener(RunAway);
    }

    protected override void OnDestroy() {
        if (DialogueSignals != null) {
            DialogueSignals.FrenchEncounterRun.RemoveListener(RunAway);
        }
    }

    void PositionPlayer() {
        // Empties and disables item collection and the interaction wheel for the encounter;
        // OnDialogueFinished re-enables collection.
        CollectorSignals.ClearItemList.Dispatch();
        CollectorSignals.SetEnabled.Dispatch(false);
        IWSignals.RemoveAllItems.Dispatch();
        DialogueModel.ForceStopAllDialogue();
        // FrenchEncounterCamMediator switches to its camera on this signal.
        TheFrenchEncounterSignals.StartEncounter.Dispatch();

        Antoine.StartFirstEncounter();
        Pierre.MoveToEncounterPosition();

        // Setup the position job
        TheJobManager.ClearJob();
        // The job is built with += in this order: speed limits (walking pace 1.0, no sprint), the
        // walk to EncounterDestination, settling into position, then OnPositionReached.
        TheJobManager += new System.Action(() => {
            Player.AllowSprintInAutoMove = false;
            Player.MaxAutoMoveSpeed = 1.0f;
        });
        TheJobManager += ThePlayerSignals.AutoMoveTask(EncounterDestination);
        TheJobManager += ThePlayerSignals.AutoPositionTask();
        TheJobManager += new System.Action(OnPositionReached);

        TheJobManager.StartJob();
    }

    void OnPositionReached() {
        Dialogue.Play();
        // The listener stays until a complete dialogue end, so an interrupted dialogue leaves it
        // attached.
        TheDialogueSignals.DialogFinished.AddListener(OnDialogueFinished);
        ThePlayerSignals.SetState.Dispatch(PlayerState.BlockingInteractionWheelAndInventory);
    }

    /// <summary>
    /// Called through DialogueSignals.FrenchEncounterRun. Root motion is returned to normal before
    /// the player is driven to RunAwayDestination at sprint speed 2.0.
    /// </summary>
    void RunAway(System.Action callback) {
        Player.AllowSprintInAutoMove = true;
        Player.MaxAutoMoveSpeed = 2.0f;

        ThePlayerSignals.ApplyRootMotionAndReturnToNormal.Dispatch();

        TheJobManager.ClearJob();
        TheJobManager += ThePlayerSignals.AutoMoveTask(RunAwayDestination);
        TheJobManager += ThePlayerSignals.AutoPositionTask();

        TheJobManager.StartJob();

        AledRunAway();
    }

    void AledRunAway() {
        var aledMover = Finder.FindMe<AledMoverId>();
        // The control is initialised before it is assigned, and ToSpecificControl comes last so
        // the controller switches to an already prepared control.
        AledRunAwayAsc.Init();
        aledMover.TheSpecifiedControl = AledRunAwayAsc;
        StateController.ToSpecificControl();
    }

    void OnDialogueFinished(Calratec.Dialog.DialogueEndData data) {
        // Incomplete ends are ignored, which keeps the encounter running and the listener in
        // place.
        if (data.complete) {
            TheJobManager.ClearJob();
            Player.MaxAutoMoveSpeed = 1.0f;

            TheFrenchEncounterSignals.EndEncounter.Dispatch();
            ThePlayerSignals.ApplyRootMotionAndReturnToNormal.Dispatch();
            StateController.ToAiControl();
            Antoine.SetRecline();
            Pierre.MoveToCamp();
            CollectorSignals.SetEnabled.Dispatch(true);
            TheDialogueSignals.DialogFinished.RemoveListener(OnDialogueFinished);
        }
    }

    /// <summary>
    /// Set on the first qualifying entry and never cleared, so each instance starts the encounter
    /// at most once.
    /// </summary>
    bool _triggered = false;
    void OnTriggerEnter(Collider col) {
        if (col.tag.Equals("Player") && StoryManager.isStateActive(Beldetra.Story.StoryStates.EncounterFrench) && !_triggered) {
            _triggered = true;
            PositionPlayer();
            PositionAled();
        }
    }

    void PositionAled() {
        var aledMover = Finder.FindMe<AledMoverId>();
        AledStartAsc.Init();
        aledMover.TheSpecifiedControl = AledStartAsc;
        StateController.ToSpecificControl();
    }
}
