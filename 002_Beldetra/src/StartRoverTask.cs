/*
 * Listens for the dialogue's StartRoverCutscene signal and switches to the rover mini-game. It
 * writes the player level state for that level, prepares the session for saving and loads the
 * level. All of its signal subscriptions are kept in one SignalHandler and removed together when
 * the scene exits.
 */
using strange.extensions.injector.api;
using Calratec.DialogueTrees;
using Calratec;
using System;
using Beldetra.Story;
using strange.extensions.signal.impl;
using Beldetra.InteractiveItem;
using Beldetra.Story.Model;
using Beldetra.Loader;

public class StartRoverTask
{
	[Inject] public GameSession Session { get; set; }
	[Inject] public DialogueSignalNodeSignals theDialogueSignalNodeSignals { get; set; }
	[Inject] public GameSignals TheGameSignals { get; set; }
	[Inject] public ISceneLoader TheLevelLoader { get; set; }
	[Inject] public GameSessionController TheGameSession { get; set; }
	[Inject] public ProgressStorySignal ProgressStory { get; set; }
	[Inject] public PauseableSignals ThePauseableSignals { get; set; }
	private SignalHandler theSignalHandler;
	/// <summary>
	/// Runs after injection, because the signals it subscribes to are injected properties.
	/// </summary>
	[PostConstruct]
	public void OnConstruct()
	{
		theSignalHandler = new SignalHandler ();
		theSignalHandler.AddActionToSignal <Action> (StartRoverMinigame, theDialogueSignalNodeSignals.StartRoverCutscene);
		theSignalHandler.AddActionToSignal (Update, ThePauseableSignals.Update);
		theSignalHandler.AddActionToSignal (OnDestroy, TheGameSignals.ExitingScene);
	}
	void OnDestroy ()
	{
		if (theSignalHandler != null)
			theSignalHandler.RemoveAll ();
	}
	void StartRoverMinigame (Action callback)
	{
		// The stored state of the target level is changed before PrepSessionForSaving and the load
		// are called.
		var level = Session.TheFile.GetLevel (Levels.RoverMiniGame);
		level.Player.PlayerLevelState = 7;
		TheGameSession.PrepSessionForSaving ();
		TheLevelLoader.Load (Levels.RoverMiniGame);
	}
	void Update ()
	{
	}
}
