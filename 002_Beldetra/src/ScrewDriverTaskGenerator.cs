/*
 * Decides what happens when the screwdriver is used on Aled. While the UseScrewdriverWithAled
 * story state is active, it arms the player's and Aled's animation handlers and configures the
 * shared UseableItem with the screwdriver and its dialogue. It then queues a job that walks the
 * player to Aled's destination and runs the use-in-position action. Otherwise it falls back to the
 * item's default use action.
 */
using UnityEngine;
using Beldetra.InteractiveItem;
using Calratec;
using System.Collections.Generic;
using strange.extensions.injector.api;
using Beldetra.Story;
using Beldetra.Story.Model;

public class ScrewDriverTaskGenerator
{
	[Inject] public ScrewDriverUsedOnAledAE TheScrewDriverUsedOnAledAE{ get; set; }
	[Inject] public AledTakeScrewdriverAE TheAledTakeScrewdriverAE{ get; set; }
	[Inject] public UseableItem TheUseableItem{ get; set; }
	[Inject] public PlayerTaskGenerator ThePlayerTaskGenerator{ get; set; }
	[Inject] public IStoryManager StoryManager { get; set; }
	public void UseOnAled (ScrewDriverItem item, IBeldetraItem aled)
	{
		if (StoryManager.isStateActive (StoryStates.UseScrewdriverWithAled))
		{
			TheScrewDriverUsedOnAledAE.Init ();
			TheAledTakeScrewdriverAE.Init ();
			var ui = TheUseableItem;
			ui.PlayerTriggerName = string.Empty;
			ui.GrabItemToUse = item;
			ui.SpecialStandardActions = new List<System.Action>(){ item.PlayUseOnAledDialogue };
			item._useableItemMono = ui;
			// Clearing first drops any queued steps, so the move to Aled runs before the
			// in-position use.
			ui.TheJobManager.ClearJob ();
			ui.TheJobManager += ThePlayerTaskGenerator.AutoMoveAndPosition (aled.Destination.transform);
			ui.TheJobManager += delegate ()
			{
				ui.OnUseInPositionAction (item, aled);
			};
			ui.TheJobManager.StartJob ();
		}
		else
		{
			item.UsedOn.DefaultAction.Invoke (aled);
		}
	}
}
