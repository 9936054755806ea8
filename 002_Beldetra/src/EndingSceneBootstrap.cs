/*
 * MonoBehaviour that starts the ending scene. Awake creates the EndingSceneContext for this view.
 * Start then initialises the game session, dispatches StartGame and starts the cinema, and it
 * relies on the injected properties already being set by then. Start creates a GameSignalRunner
 * last, and Update and LateUpdate forward each frame to it.
 */
using UnityEngine;
using Calratec;
using strange.extensions.context.impl;
using strange.extensions.signal.impl;
using strange.extensions.injector;
using strange.extensions.command.impl;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;

public class EndingSceneBootstrap : ContextView {
	[Inject]
	public GameSessionController TheGameSessionController { get; set; }
	[Inject]
	public GameSignals TheGameSignals { get; set; }
	[Inject]
	public PauseableSignals ThePauseableSignals { get; set; }

	[Inject]
	public Assets.Beldetra.IoC.Cinema.Model.ICinemaModel cinema {   get; set; }
	
	private GameSignalRunner _signalRunner;
	
	public EndingSceneBootstrap()
	:
	base() {
	}

	void Awake() {
		System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
		
		context = new EndingSceneContext(this);
	}
	
	void Start() {
		TheGameSessionController.Init();
		TheGameSignals.StartGame.Dispatch();
		
		cinema.StartCinema();
		
		// The runner is created only at the end of Start. Update and LateUpdate use it without a
		// null check, so Start must finish first; Unity calls Start before the first Update.
		_signalRunner = new GameSignalRunner(ThePauseableSignals);
	}
	
	void Update() {
		_signalRunner.Update();
	}
	
	void LateUpdate() {
		_signalRunner.LateUpdate();
	}
	
}
