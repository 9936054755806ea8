/*
 * Runs the inherited StoryReminder check whenever the player's CockpitSit_SittingOutChair animator
 * state exits.
 */
using UnityEngine;
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.Player;
using Beldetra.Story;
using Beldetra.Story.Model;
using Beldetra.Player.Move;
using Calratec.InputManager;

public class AledMovedStoryReminder : StoryReminder {

    [Inject]
    public EnglishAnimatorSignals ThePlayerSignals { get; set; }
    
	/// <summary>
	/// Priority 1 orders this after the base OnConstruct, which creates _signalHandler.
	/// </summary>
	[PostConstruct(1)]
	public void PostConstruct() {
		_signalHandler.AddActionToSignal(OnAction, ThePlayerSignals.CockpitSit_SittingOutChair.OnExit);
	}
	
}
