/*
 * Scene view that starts the session: on start it calls the controller's Init, which loads scene
 * actions and resolves the start-up snap. It makes a signal handler at post-construction and
 * removes its bindings on destroy.
 */
using Calratec.Extensions;
using Beldetra.Story.Model;
using strange.extensions.mediation.impl;
using UnityEngine;
using Calratec;
using Calratec.InputManager.Model;
using strange.framework.impl;

public class GameSessionView : View {
	
	SignalHandler theSignalHandler;
	
	
	
	[Inject]
	public IStoryManager StoryManager {
		get;
		set;
	}
	
	[Inject]
	public GameSessionController TheGameSessionController {
		get;
		set;
	}
	
	
	[Inject]
	public IInputTypeModel TheInputType {
		get;
		set;
	}
	
	[Inject]
	public GameSignals TheGameSignals {
		get;
		set;
	}
	
	[PostConstruct]
	public void OnConstruct ()
	{
		theSignalHandler = new SignalHandler ();
	
	}
	
	protected override void OnDestroy ()
	{
		base.OnDestroy ();
		
		// The handler exists only after post-construction, so a view destroyed before injection
		// finds it null.
		if (theSignalHandler != null) {
			theSignalHandler.RemoveAll ();	
		}
	}
	
	public void Init ()
	{
	}
	
	protected override void OnStart ()
	{
		base.OnStart ();
		TheGameSessionController.Init ();
	}

}
