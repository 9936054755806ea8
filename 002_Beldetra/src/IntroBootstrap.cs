/*
 * Unity entry point for the intro scene. Awake creates the IntroContext, whose bindings supply
 * this view's injected properties. Start then initializes the session controller, builds a
 * GameSignalRunner over the pauseable signals and keeps the screen awake. Update and LateUpdate
 * forward every frame to the runner, which drives the pauseable update signals.
 */
using Calratec;
using strange.extensions.context.impl;
using UnityEngine;

public class IntroBootstrap : ContextView
{
    private GameSignalRunner _signalRunner;

    [Inject]
    public PauseableSignals ThePauseableSignals { get; set; }

    [Inject]
    public GameSessionController TheGameSessionController { get; set; }

    [Inject]
    public Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common.ShowSkipAndCancelMenu ShowSkipMenu { get; set; }

    private void Awake()
    {
        context = new IntroContext(this);
    }

    private void Start()
    {
        TheGameSessionController.Init();
        _signalRunner = new GameSignalRunner(ThePauseableSignals);
        // NeverSleep stops the device screen from dimming during the intro.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    private void Update()
    {
        _signalRunner.Update();
    }

    private void LateUpdate()
    {
        _signalRunner.LateUpdate();
    }
}
