/*
 * Boots the rover minigame scene. Awake builds the RoverMiniGameContext before Start uses the
 * injected properties. Start then begins the game session, announces StartGame and creates the
 * signal runner that Update and LateUpdate drive each frame.
 */
using System;
using strange.extensions.context.impl;
using UnityEngine;
using Assets.Beldetra.IoC.GDC;
using Calratec;
using Beldetra.Tutorial;
using strange.extensions.context.api;

public class RoverMiniGameBootstrap : ContextView
{
	#region Signals

	/// <summary>
	/// Keeps track of the current game session.
	/// </summary>
	[Inject]
	public GameSessionController TheGameSessionController { get; set; }

	/// <summary>
	/// Lets people know when the game starts and ends and has any globally useful events.
	/// </summary>
	[Inject]
	public GameSignals TheGameSignals { get; set; }

	[Inject]
	public PauseableSignals ThePauseableSignals { get; set; }

	#endregion

	private GameSignalRunner _signalRunner;
	private SignalHandler _signalHandler = new SignalHandler();

	void Awake()
	{
		// Makes Mono's XML serializer use reflection instead of generated code; this is set before
		// the context is built.
		Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
		context = new RoverMiniGameContext(this);
	}

	void Start()
	{
		TheGameSessionController.Init();
		TheGameSignals.StartGame.Dispatch();
		
		_signalHandler.AddActionToSignal(() => {
			_signalHandler.RemoveAll();
			// Before the scene changes, the handler removes itself and resets the physics step to
			// 0.02 s, which is Unity's default.
			Time.fixedDeltaTime = 0.02f;
		}, TheGameSignals.BeforeSceneChange);

		Init();
		_signalRunner = new GameSignalRunner(ThePauseableSignals);
	}

	void Update()
	{
		_signalRunner.Update();
	}
	
	void LateUpdate()
	{
		_signalRunner.LateUpdate();
	}

	public void Init()
	{
		InitContext();
	}

	public void InitContext()
	{

	}

	#region Inject nothings

	[Inject]
	public MouseCursorSelector TheMouseCursorSelector { get; set; }

	#endregion
}
