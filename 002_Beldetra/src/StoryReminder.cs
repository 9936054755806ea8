/*
 * Base for reminders whose subclass hooks OnAction to a signal through _signalHandler. OnAction
 * plays the attached DTOwner dialogue only while StartState is active or complete and EndState is
 * not complete. Of qualifying calls, only every other one plays.
 */
using Calratec.DialogueTrees;
using Beldetra.Story;
using Beldetra.Story.Model;
using UnityEngine;
using strange.extensions.mediation.impl;
using Calratec;

/// <summary>
/// Story reminder.
/// </summary>
[RequireComponent(typeof(DTOwner))]
public class StoryReminder : View
{
	public StoryStates StartState;
	public StoryStates EndState;
	
	private DTOwner _dialogue;
	
	[Inject]
	public IStoryManager StoryManager{ get; set; }

	protected SignalHandler _signalHandler;

	[PostConstruct]
	public void OnConstruct()
	{
		_dialogue = GetComponent<DTOwner>();
		// Subclasses add signals to this handler in their own later PostConstruct; OnDestroy
		// removes them all.
		_signalHandler = new SignalHandler();
	}

	protected override void OnDestroy()
	{
		if( _signalHandler != null )
		{
			_signalHandler.RemoveAll();
		}

		base.OnDestroy();
	}

	protected void OnAction()
	{
		if( !StoryManager.isStateComplete(EndState) )
		{
			if ( StoryManager.isStateComplete(StartState) || StoryManager.isStateActive(StartState))
			{
				PlayReminder();
			}
		}
	}

	/// <summary>
	/// Flips on each qualifying call: the first plays, the second is skipped, the third plays, and
	/// so on.
	/// </summary>
	bool playOnNext = true;

	void PlayReminder()
	{
		if (playOnNext)
		{
			_dialogue.Play();
		}
		playOnNext = !playOnNext;
	}
	
}
