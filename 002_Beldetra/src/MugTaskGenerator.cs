/*
 * Decides what happens when a full mug is used on Aled and starts the matching handlers and jobs.
 * Once Spilledge is complete, the use only plays dialogue, and it also sets up the sleeping-Aled
 * handlers while WakeUpAled is active. Before that, the mug is handed over through the useable
 * item's HandCup job.
 */
using Beldetra.Common;
using Beldetra.Inventory;
using Beldetra.Story;
using Beldetra.Story.Model;
using UnityEngine;

public class MugTaskGenerator
{
	#region [Injections]

	[Inject] public FullMugOnSleepingAledAE TheFullMugOnSleepingAledAE { get; set; }
	[Inject] public FullMugOnSleepingAled2AE TheFullMugOnSleepingAled2AE { get; set; }
	[Inject] public AledPickupControllerAE TheAledPickupControllerAE { get; set; }
	[Inject] public FullMugUsedOnAledAE TheFullMugUsedOnAledAE { get; set; }
	[Inject] public UseableItem TheUseableItem { get; set; }
	[Inject] public IStoryManager StoryManager { get; set; }

	#endregion [/Injections]

	public void UseOnGertea
	(
		GrabbableItem mugItem,
		Beldetra.InteractiveItem.StandardItem.StandardItem gerteaItem
	)
	{
		new ItemJobs(mugItem).UseOnItem(mugItem, gerteaItem, "MakeTea");
		// After the MakeTea use is queued, root motion moves the player while the nav agent is
		// disabled.
		mugItem.thePlayer.TheAnimatorParams.TheAnimator.applyRootMotion = true;
		mugItem.thePlayer.theTestPlayer.TheNavAgentDriver.NavAgent.enabled = false;
	}

	public void UseOnAled
	(
		IMugItem item,
		UseableItem theUseableItem,
		Beldetra.InteractiveItem.IBeldetraItem aled
	)
	{
		if (StoryManager.isStateComplete(StoryStates.Spilledge))
		{
			if (StoryManager.isStateActive(StoryStates.WakeUpAled))
			{
				TheFullMugOnSleepingAledAE.Init();
				TheFullMugOnSleepingAled2AE.Init();
				TheAledPickupControllerAE.Init();

				Finder.FindMe<MugFullAledSleeping>().Play();
			}
			else
				Finder.FindMe<MugFullAfterSpillage>().Play();

			return;
		}

		TheFullMugUsedOnAledAE.Init();

		UseableItem usedItem = theUseableItem;

		usedItem.PlayerTriggerName = "HandCup";
		usedItem.GrabItemToUse = item.GrabItem;
		usedItem.OnUse(item.GrabItem.ItemDestination);

		item.GrabItem._useableItemMono = usedItem;

		// Clearing first drops any queued actions, so only the in-position action for this mug and
		// Aled runs.
		usedItem.TheJobManager.ClearJob();
		usedItem.TheJobManager.AddToJob
		(
			() => { usedItem.OnUseInPositionAction(item.GrabItem, aled); }
		);
		usedItem.TheJobManager.StartJob();
	}
}
