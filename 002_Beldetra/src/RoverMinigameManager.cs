/*
 * Tracks how far the rover has driven and ends the minigame. Distance counts only once the
 * UseMotorWithAled story state is complete, and driving past a limit causes a breakdown. Ending
 * the minigame sets hasEnded, stops the rover and creates the end-cutscene enumerator. That
 * enumerator is stepped by hand from Update, which runs only when the pauseable Update signal is
 * dispatched, so the cutscene halts while that signal is silent. When the EndRoverScene dialogue
 * signal arrives, the session is prepared and the outside level is loaded.
 */
using System;
using strange.extensions.signal.impl;
using Beldetra.Dialogue;
using Beldetra.Story.Model;
using Beldetra.Story;
using Beldetra.Loader;
using Beldetra.Common;
using Calratec;
using Calratec.DialogueTrees;
using System.Collections;
using UnityEngine;

public class RoverMinigameManager {
    /// <summary>
    /// Breakdown happens once counted distance passes 18. Smoke alpha reaches 1 at 10; for example,
    /// 5 units of distance give an alpha of 0.5.
    /// </summary>
    private const float MaxRoverDistance = 18f;
    private const float MaxSmokeDistance = 10f;

    [Inject] public IStoryManager StoryManager { get; set; }
    [Inject] public ProgressStorySignal ProgressStorySignal { get; set; }
    [Inject] public ISceneLoader TheLevelLoader { get; set; }
    [Inject] public PauseableSignals ThePauseableSignals { get; set; }
    [Inject] public RoverMinigameSignals TheRoverSignals { get; set; }
    [Inject] public DialogueSignalNodeSignals DialogueSignals { get; set; }
    [Inject] public GameSessionController TheSessionController { get; set; }
    private bool hasEnded = false;
    private SignalHandler theSignalHandler;
    [PostConstruct]
    public void OnConstruct() {
        theSignalHandler = new SignalHandler();
        // Update, and with it the cutscene, advances only when the pauseable Update signal is
        // dispatched.
        theSignalHandler.AddActionToSignal(Update, ThePauseableSignals.Update);
        // The dialogue's callback argument is not used here.
        theSignalHandler.AddActionToSignal<Action>(callback => {
            ExitScene();
        }, DialogueSignals.EndRoverScene);
    }
    [Deconstruct]
    public void OnDeconstruct() {
        if (theSignalHandler != null) {
            theSignalHandler.RemoveAll();
        }
    }
    private float _roverMoveDistance = 0f;
    /// <summary>
    /// Distance (speed times time) is added only after the story state is complete, so driving
    /// before that adds nothing. Once hasEnded is set, no more distance is added and no second
    /// breakdown can happen.
    /// </summary>
    public void RoverMoved(float speed, float time) {
        if (!hasEnded && UsedEnglishMotor()) {
            _roverMoveDistance += speed * time;
            if (UsedEnglishMotor() && _roverMoveDistance > MaxRoverDistance) {
                TheRoverSignals.Breakdown.Dispatch();
                ProgressStorySignal.Dispatch(StoryStates.RoverBreakdown);
                EndMinigame();
            }
        }
    }

    /// <summary>
    /// The value is not clamped; for example, 15 units of distance give 1.5.
    /// </summary>
    public float GetSmokeAlpha() {
        return _roverMoveDistance / MaxSmokeDistance;
    }

    private bool UsedEnglishMotor(){
        return StoryManager.isStateComplete(StoryStates.UseMotorWithAled);
    }

    public bool HasMinigameEnded {
        get {
            return hasEnded;
        }
    }

    public void EndMinigame() {
        hasEnded = true;
        TheRoverSignals.StopRover.Dispatch();
        // Assigning a new enumerator restarts the cutscene from its beginning if EndMinigame is
        // called again.
        loader = PlayEndCutscene();
    }

    public void ExitScene() {
        TheSessionController.PrepForLevelChange(Levels.OutsideImperialise, PlayerLevelState.StartOutsideImperialiseFirstTime);
        TheLevelLoader.Load(Levels.OutsideImperialise);
    }

    IEnumerator loader;

    /// <summary>
    /// Waits about 6 s of summed frame time, dispatches ShowBrokenCamera, waits about 2 s more,
    /// then dispatches EndMinigame and plays the PostRoverDialogue found through Finder.
    /// </summary>
    IEnumerator PlayEndCutscene() {
        float timer = 0f;

        while (timer < 6f) {
            timer += Time.deltaTime;
            yield return null;
        }
        timer = 0f;

        TheRoverSignals.ShowBrokenCamera.Dispatch();
        while (timer < 2f) {
            timer += Time.deltaTime;
            yield return null;
        }

        TheRoverSignals.EndMinigame.Dispatch();
        Finder.FindMe<PostRoverDialogue>().Play();
    }

    void Update() {
        if (loader != null) {
            loader.MoveNext();
        }
    }

}
