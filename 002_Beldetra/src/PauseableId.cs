/*
 * A view that tracks pause and game start. Once injection is done, OnConstruct ties OnPause,
 * OnResume and StartGame to the pause, unpause and start-game signals, which set the paused flag
 * and Started. Subclasses can override OnPause and OnResume to react. OnDestroy removes the signal
 * actions.
 */
using UnityEngine;
using Calratec;
using Calratec.Scripts;
using Debug = BGLogging.BGLog;
using strange.extensions.signal.impl;

public class PauseableId : Id {
    [HideInInspector]
    public bool Started = false;

    [Inject]
    public PauseGame pauseSignal { get; set; }
    [Inject]
    public UnpauseGame unpauseSignal { get; set; }

    [Inject]
    public GameSignals TheGameSignals { get; set; }

    protected bool paused = false;
    SignalHandler theSignalHandler;

    [PostConstruct]
    public void OnConstruct() {
        theSignalHandler = new SignalHandler();
        theSignalHandler.AddActionToSignal(OnPause, pauseSignal);
        theSignalHandler.AddActionToSignal(OnResume, unpauseSignal);
        theSignalHandler.AddActionToSignal(StartGame, TheGameSignals.StartGame);
    }

    /// <summary>
    /// Skipped when OnConstruct never ran, because the handler is only created there.
    /// </summary>
    protected override void OnDestroy() {
        if (theSignalHandler != null) {
            theSignalHandler.RemoveAll();
        }
        base.OnDestroy();
    }

    void StartGame() {
        Started = true;
    }

    public virtual void OnPause() {
        paused = true;
    }

    public virtual void OnResume() {
        paused = false;
    }
}
