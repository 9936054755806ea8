/*
 * Scrolling star background whose paused flag follows story progress through injected story
 * services. After injection, OnConstruct subscribes to story-state entries and sets the starting
 * state from states already completed. Later entries stop the stars at Spilledge, restart them at
 * ResetPower, and hide the object once LandOnPlanet is complete. OnDestroy removes the
 * subscription.
 */
using UnityEngine;
using Beldetra.Story;
using Beldetra.Story.Model;
using strange.extensions.context.api;
using strange.extensions.signal.impl;

public class MainSceneStars : ParalexBackground
{
	private SignalHandler theSignalHandler;

	[Inject]
	public IStoryManager StoryManager { get; set; }

	[Inject]
	public StorySignals TheStorySignals { get; set; }
	
	[PostConstruct]
	public void OnConstruct ()
	{
		theSignalHandler = new SignalHandler();
		theSignalHandler.AddActionToSignal((StoryStates state) => OnStoryStateChanged(state), TheStorySignals.OnStoryStateEnter);

		// After Spilledge but before ResetPower the stars start paused. If Spilledge is not yet
		// complete, a completed LandOnPlanet hides the object instead.
		if (this.StoryManager.isStateComplete(StoryStates.Spilledge)) {
			if(!this.StoryManager.isStateComplete(StoryStates.ResetPower))
			{
				this.paused = true;
			}
		} else {
			if(StoryManager.isStateComplete(StoryStates.LandOnPlanet))
			{
				this.gameObject.SetActive(false);
			}
		}
	}

	protected override void OnDestroy ()
	{
		base.OnDestroy ();

		if(theSignalHandler != null)
		{
			theSignalHandler.RemoveAll();
		}
	}

	void OnStoryStateChanged (StoryStates state) {

		if (state == StoryStates.Spilledge) {
			this.StopStars();
		}
		else if (state == StoryStates.ResetPower) {
			this.StartStars();
		}
		else {
			// Any other state entered re-checks LandOnPlanet, so the object is hidden once that
			// state is complete, whatever state was just entered.
			if(StoryManager.isStateComplete(StoryStates.LandOnPlanet))
			{
				this.gameObject.SetActive(false);
			}
		}
	}

	void StartStars () {
		this.paused = false;
	}

	void StopStars () {
		this.paused = true;
	}

	/// <summary>
	/// Empty overrides: calls to these leave the paused flag alone, so only the story handlers move
	/// it.
	/// </summary>
	public override void OnPause () {
	}

	public override void OnResume () {
	}
}
