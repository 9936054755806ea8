/*
 * Runs the use of an item. OnUse takes GrabItemToUse, or ItemMonoToUse when that is null, and
 * queues a job on the injected job manager. The job walks the player to the destination, positions
 * them and then calls OnUseInPositionAction. When no player trigger is named, that step turns on
 * root motion and adds ChangedItem to the inventory. Otherwise it fires the trigger pair on the
 * item. Both paths end by running the special actions.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Calratec;
using Calratec.InputTest;
using Beldetra.InteractiveItem;
using Beldetra.Common;
using Beldetra.SpecialAction;
using Beldetra.Refactored;

public class UseableItem
{
	public const string ITEM_USE_TRIGGER = "Use";

	public GrabbableItem ChangedItem;

	public string PlayerTriggerName;

	public AbstractAction[] SpecialActions;

	public List<Action> SpecialStandardActions = new List<Action>();

	public GrabbableItem GrabItemToUse;

	public GrabbableItem ItemMonoToUse;

	[Inject]
	public PlayerJobManager TheJobManager { get; set; }

	[Inject]
	public PlayerSignals ThePlayerSignals { get; set; }

	[Inject]
	public InventorySignals TheInventorySignals { get; set; }

	public void OnUseInPositionAction (GrabbableItem grabItemToUse, IBeldetraItem usedOnItem)
	{
		grabItemToUse._useableItemMono = this;
		// PlayerTriggerName must not be null, as Equals is called on it.
		if (PlayerTriggerName.Equals (string.Empty)) {
			grabItemToUse.thePlayer.TheAnimatorParams.TheAnimator.applyRootMotion = true;
			if (ChangedItem != null) {
				TheInventorySignals.AddGrabItem.Dispatch (ChangedItem);
			}
			
		} else {
			usedOnItem.FireFullAnimatorTriggerAction (PlayerTriggerName, ITEM_USE_TRIGGER);
		}
		DoSpecialActions ();
	}

	public void OnUseItemToUseAction (Transform destination, GrabbableItem grabItemToUse)
	{
		grabItemToUse._useableItemMono = this;
		TheJobManager.ClearJob ();
		if (destination != null) {
			TheJobManager.AddToJob (ThePlayerSignals.AutoMoveTask.Invoke (destination), ThePlayerSignals.AutoPositionTask.Invoke ());
		}
		
		// The same item is passed both as the grabbed item and as the item it is used on.
		TheJobManager.AddToJob ((Action)delegate() {
			OnUseInPositionAction(grabItemToUse, grabItemToUse);
		});
		TheJobManager.StartJob ();
	}
	
	public void OnUse (Transform destination)
	{
		OnUseItemToUseAction (destination, GrabItemToUse ?? ItemMonoToUse);
	}

	public void AddChangedItemToInventory ()
	{
		if (ChangedItem != null) {
			TheInventorySignals.AddGrabItem.Dispatch (ChangedItem);
		}
	}

	public void DoSpecialActions ()
	{
		// The plain delegates run before the AbstractAction entries, and each list runs in its
		// stored order.
		if (SpecialStandardActions != null) {
			foreach (Action action in SpecialStandardActions) {
				action();
			}
		}
		if (SpecialActions != null) {
			foreach (AbstractAction item in SpecialActions) {
				item.PerformAction ();
			}
		}
	}
}
