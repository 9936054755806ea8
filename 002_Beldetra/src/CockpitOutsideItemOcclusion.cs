/*
 * Activates this object once the LandOnPlanet story state is finished. This happens at
 * construction if the state is already complete, otherwise when the story signals that state's
 * exit; nothing here deactivates it again.
 */
using UnityEngine;
using Beldetra.Story;
using Beldetra.Story.Model;

public class CockpitOutsideItemOcclusion : strange.extensions.mediation.impl.View
{
	public CockpitOutsideItemOcclusion ()
	{
	}

	[Inject]
	public IStoryManager StoryManager { get; set; }

	[Inject]
	public StorySignals StorySignal { get; set; }

	[PostConstruct]
	public void OnConstruct ()
	{
		if (StoryManager.isStateComplete (StoryStates.LandOnPlanet)) {
			gameObject.SetActive (true);
		}
		StorySignal.OnStoryStateExit.AddListener (OnStateComplete);
	}

	public void OnStateComplete (StoryStates state)
	{
		if (state == StoryStates.LandOnPlanet) {
			gameObject.SetActive (true);
		}
	}
}
