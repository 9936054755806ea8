/*
 * Runs the power-trip sequence that follows the power switch gag. When the PowerSwitch interaction
 * state exits, the trip camera moves to the main camera's pose, root motion is enabled,
 * PowerTripAE starts and the player enters the Trip state. The first down-left move input then
 * sets off the trip. When the Trip interaction state exits, a timed coroutine plays the after-trip
 * dialogue and restores lights, audio and player state. A completed dialogue advances the story to
 * TripCable.
 */
using UnityEngine;
using System.Collections;
using strange.extensions.signal.impl;

using Beldetra.Story.Model;
using Beldetra.Story;
using Beldetra.Player.Move;
using Beldetra.Player.UseEvent;

using Assets.Beldetra.IoC.Cinema.Common;

using Beldetra.Refactored;

using Calratec;
using Calratec.InputManager;

public class TripSequenceTrigger : Id 
{
    [Inject]
    public IStoryManager StoryManager { get; set; }

    [Inject]
    public ProgressStorySignal ProgressStorySignal { get; set; }

    [Inject]
    public IPlayerMoveMono Player { get; set; }

    [Inject]
    public PlayerSignals ThePlayerSignals { get; set; }

    [Inject]
    public PlayerStateSignals ThePlayerStateSignals { get; set; }

    [Inject]
    public EnglishAnimatorSignals EnglishAnimatorSignals { get; set; }

    [Inject]
    public PowerTripAE ThePowerTripAE { get; set; }

    [Inject]
    public CinemaAudioSignals CinemaAudioSignals { get; set; }

    [Inject]
    public Assets.Beldetra.IoC.Cinema.Common.FadeFromBlack fadeFromBlackSignal { get; set; }

    [Inject]
    public Calratec.Dialog.DialogSignals DialogueSignals { get; set; }

    [Inject]
    public GameSaveStateHandler TheGameSaveStateHandler { get; set; }

    SignalHandler theSignalHandler;

    public TripMachineDownSfx TripSfx;

    [PostConstruct]
    public void OnConstruct()
    {
        theSignalHandler = new SignalHandler ();
        theSignalHandler.AddActionToSignal<ITwoAxisControl> (OnMoveTripSequence, ThePlayerSignals.MoveTrip);

        // Copies the main camera's pose, so the cut to the trip camera starts from the current
        // view.
        theSignalHandler.AddActionToSignal (() =>
            {
                var camera = Beldetra.Common.Finder.FindMe<PowerTripCamera>();
                camera.transform.position = UnityVars.Camera.Main.transform.position;
                camera.transform.rotation = UnityVars.Camera.Main.transform.rotation;

                Player.theTestPlayer.aniParams.TheAnimator.applyRootMotion = true;

                // TripSfx must be handed over before Init, because PowerTripAE plays it at offset
                // 0.
                ThePowerTripAE.TripSfx = TripSfx;
                ThePowerTripAE.Init ();

                ThePlayerSignals.SetState.Dispatch(PlayerState.Trip);
            }, 
            EnglishAnimatorSignals.InteractionGags_PowerSwitch.OnExit);

        theSignalHandler.AddActionToSignal (TurnOnLightsTrigger, EnglishAnimatorSignals.InteractionGags_Trip.OnExit);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy ();

        if (theSignalHandler != null)
        {
            theSignalHandler.RemoveAll ();
        }
    }

    private bool tripStarted;

    void OnMoveTripSequence(ITwoAxisControl control)
    {
        // tripStarted is only ever set here, so any later qualifying input is ignored.
        if (!tripStarted && IsDown(control.Value))
        {
            tripStarted = true;
            OnStartTrip ();
        }
    }

    bool IsDown(Vector2 value)
    {
        if (value.magnitude > 0.3f)
        {
            // (-1, -1) is not normalised, so this test means cos(angle) > 0.8 / 1.414, about 0.57,
            // or roughly within 55 degrees of down-left. Straight down (0, -1) gives 1 and passes;
            // (0.5, -0.87) gives 0.37 and fails.
            if (Vector2.Dot(value.normalized, new Vector2(-1, -1)) > 0.8f)
            {
                return true;
            }
        }

        return false;
    }

    void OnStartTrip()
    {
        var powerTripCamera = Beldetra.Common.Finder.FindMe<PowerTripCamera> ();
        powerTripCamera.TriggerTrip ();

        var tripWire = Beldetra.Common.Finder.FindId<TripWireId> ();
        tripWire.Trip ();

        var rg = Beldetra.Common.Finder.FindId<RGId> ();
        rg.Trip ();

        Player.theTestPlayer.aniParams.ResetTrip ();
        Player.theTestPlayer.aniParams.SetTrip ();
    }

    void TurnOnLightsTrigger()
    {
        StartCoroutine (TurnOnLightsAfterTime ());
    }

    /// <summary>
    /// Both waits use scaled time: 4.5 before the dialogue, then 0.5 more before the lights come
    /// back. The listener is added as the dialogue starts.
    /// </summary>
    IEnumerator TurnOnLightsAfterTime()
    {
        yield return new WaitForSeconds (4.5f);

        var afterTrip = Beldetra.Common.Finder.FindMe<AfterTripDialogueId> ();
        afterTrip.Play ();

        DialogueSignals.DialogFinished.AddListener (OnDialogueFinish);

        yield return new WaitForSeconds (0.5f);

        TurnOnLights();
    }
        
    void TurnOnLights()
    {
        fadeFromBlackSignal.Dispatch(0.3f);
        CinemaAudioSignals.GoToNormalOverTime.Dispatch (1f);
        ThePlayerSignals.SetState.Dispatch(PlayerState.Normal);
    }

    void OnDialogueFinish(Calratec.Dialog.DialogueEndData data)
    {
        // Abandoned dialogues change nothing. When TripCable is already active, the save snapshot
        // is released and resolved before the story is progressed again.
        if (data.complete)
        {
            if (StoryManager.isStateActive (Beldetra.Story.StoryStates.TripCable))
            {
                TheGameSaveStateHandler.ReleaseAndResolveSnap ();
            }
            ProgressStorySignal.Dispatch (Beldetra.Story.StoryStates.TripCable);
        }
    }
}
