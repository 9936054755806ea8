/*
 * Times the player's give-screwdriver animation on the player's animator. Callbacks registered in
 * Init pivot the inventory's active grab item into the player's right hand, then unparent it and
 * mark it Removed, and finally switch head look-at on.
 */
using UnityEngine;
using Beldetra.Player.Move;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra;
using Calratec.InputTest;
using strange.extensions.injector.api;
using Calratec;
using strange.extensions.signal.impl;

public class ScrewDriverUsedOnAledAE : AnimationEventHandler
{
	[Inject] public IPlayerMoveMono thePlayer { get; set; }
	[Inject] public InventorySignals TheInventorySignals { get; set; }
	[Inject] public InteractionWheelSignals TheInteractionWheelSignals { get; set; }
	private GrabbableItem _item;
	private ScrewdriverRightHandPivotId _itemRightHandPivot;
	private EnglishRightHandId _playerRightHand;
	public ScrewDriverUsedOnAledAE()
	{
		_itemRightHandPivot = Finder.FindId<ScrewdriverRightHandPivotId>();
		_playerRightHand = Finder.FindId<EnglishRightHandId> ();
	}
	public void ProduceItem()
	{
		// _item is set only here and is read by UnparentItem and UseItem, which are registered at
		// later points, so ProduceItem has to fire first.
		_item = TheInventorySignals.GetActiveGrabItem.Invoke ();
		_item.SetActivePivot (_itemRightHandPivot.transform, _playerRightHand.transform);
	}
	public void UseItem()
	{		
		_item.ReturnItemToHolding (true);
		TheInventorySignals.PlayUseActiveItemAnimation.Dispatch ();
		_item.TheState = StandardItem.ItemState.Removed;
	}

	public void UnparentItem()
	{
		_item.Unparent ();
	}
	public void LookAtAled ()
	{
		TheInteractionWheelSignals.SetHeadLookAtEnabled.Dispatch (true);
	}
	public override void Init ()
	{
		SetMachineState (thePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_GiveScrewdriver);
		SetAnimator (thePlayer.TheUnityAnimator);
		SetLayer (0);
		Add (0.346f, ProduceItem);
		// UnparentItem and UseItem share the 0.775 point and are added in that order.
		Add (0.775f, UnparentItem);
		Add (0.775f, UseItem);
		Add (0.95f, LookAtAled);

		InitPost ();
	}
}
