/*
 * Shared callbacks for handing the controller to Aled. ProduceItem caches the active grab item and
 * pins it to the EnglishLeftHandId hand. TakeItem takes it out of the player's inventory and pins
 * it to Aled's right hand. Subclasses choose when each callback fires.
 */
using Calratec.InputTest;
using Beldetra.Common;
using UnityEngine;

public class ControllerUsedOnAledBaseAE : AnimationEventHandler
{
	#region [Item]

	protected GrabbableItem _controllerItem;

	[Inject] public InventorySignals TheInventorySignals { get; set; }

	[Inject]
	public IItemFinder ItemFinder { get; set; }

	public void ProduceItem()
	{
		_controllerItem = TheInventorySignals.GetActiveGrabItem();

		var controllerAledPivot = Finder.FindId<ControllerItemId>().FindItemComponentId<ControllerEnglishPivotId>().transform;
		var aledLeftHand = Finder.FindId<EnglishLeftHandId>().transform;

		_controllerItem.SetActivePivot(controllerAledPivot, aledLeftHand);
	}

	public void TakeItem()
	{
		// If ProduceItem never ran on this instance, the controller is found by its id, and no use
		// animation or Removed state is applied.
		if (_controllerItem == null)
		{
			_controllerItem = ItemFinder.Find(typeof(ControllerItemId)) as GrabbableItem;
		}
		else
		{
			TheInventorySignals.PlayUseActiveItemAnimation.Dispatch();
			_controllerItem.TheState = Beldetra.InteractiveItem.StandardItem.StandardItem.ItemState.Removed;
		}

		_controllerItem.ReturnItemToHolding(true);

		var controllerAledPivot = Finder.FindId<ControllerItemId>().FindItemComponentId<ControllerAledPivotId>().transform;
		var aledRightHand = Finder.FindId<AledItemId>().FindId<AledRightHandId>().transform;

		// Sets bit 0 of SpecialState and leaves the other bits as they are.
		_controllerItem.SpecialState |= 1;
		_controllerItem.SetActivePivot(controllerAledPivot, aledRightHand);
	}

	#endregion [/Item]
}
