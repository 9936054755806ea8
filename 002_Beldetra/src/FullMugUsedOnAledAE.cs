/*
 * Hands the full mug to an awake Aled on the player's HandMug state. At 0.179 the active mug's top
 * pivot goes to the EnglishLeftHandId hand. At 0.45 the mug leaves the player's inventory and is
 * pinned to Aled's left hand by its take pivot.
 */
using Calratec;
using Calratec.InputTest;
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

public class FullMugUsedOnAledAE : AnimationEventHandler
{
	#region [Injections]

	[Inject] public IPlayerMoveMono thePlayer { get; set; }
	[Inject] public InventorySignals TheInventorySignals { get; set; }

	#endregion [/Injections]

	#region [Item]

	GrabbableItem _fullMugItem;

	public void ProduceItemNew()
	{
		_fullMugItem = TheInventorySignals.GetActiveGrabItem();

		var mugFullLeftHandPivot = _fullMugItem.TheId.FindItemComponentId<MugEnglishTopPivotId>().transform;
		var leftHand = Finder.FindId<EnglishLeftHandId>().transform;

		_fullMugItem.SetActivePivot(mugFullLeftHandPivot, leftHand);
	}

	public void TakeItemNew()
	{
		// This uses the item cached by ProduceItemNew, so the 0.179 event has to fire first for
		// _fullMugItem to be set.
		_fullMugItem.ReturnItemToHolding(true);
		TheInventorySignals.PlayUseActiveItemAnimation.Dispatch();
		_fullMugItem.TheState = Beldetra.InteractiveItem.StandardItem.StandardItem.ItemState.Removed;

		var takenMugAledPivot = _fullMugItem.TheId.FindItemComponentId<MugAledTakePivotId>().transform;
		var aledLeftHand = Finder.FindId<AledItemId>().FindId<AledLeftHandId>().transform;

		_fullMugItem.SetActivePivot(takenMugAledPivot, aledLeftHand);
	}

	#endregion [/Item]

	public override void Init()
	{
		SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.SpecialCases_HandMug);
		SetAnimator(thePlayer.TheUnityAnimator);
		SetLayer(0);

		Add(0.179f, ProduceItemNew);
		Add(0.45f, TakeItemNew);

		InitPost();
	}
}
