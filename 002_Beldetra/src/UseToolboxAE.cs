/*
 * Times the player's toolbox animation. At 0.4 the screwdriver is parented to the player's left
 * hand, at 0.6 its examination runs, and at 0.845 it is added to the inventory and returned to
 * holding. Init runs as soon as injection finishes.
 */
using UnityEngine;
using Beldetra.Player.Move;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using strange.extensions.injector.api;
using Calratec;
using Calratec.InputTest;
using strange.extensions.signal.impl;

public class UseToolboxAE : AnimationEventHandler
{
	[Inject] public IPlayerMoveMono thePlayer{ get; set; }
	[PostConstruct]
	public void OnConstruct()
	{
		Init ();
	}
	public override void Init ()
	{
		SetLayer (0);
		SetAnimator (thePlayer.TheUnityAnimator);
		SetMachineState (thePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_Toolbox);

		Add (0.4f, PickupScrewdriver);
		Add (0.6f, Examine);
		Add (0.845f, PlayerAddsObjectToInventory);
		// The screwdriver is the item linked to ScrewdriverItemId, cast with as, so it is null if
		// that item is not a GrabbableItem.
		Screwdriver = Finder.FindId<ScrewdriverItemId>().Item as GrabbableItem;

		InitPost ();
	}
	void PickupScrewdriver ()
	{
		Screwdriver.ParentAndZeroOut (thePlayer.LeftUnityHand, true);
	}
	void Examine ()
	{
		Screwdriver.OnExamination.Invoke ();
	}
	public GrabbableItem Screwdriver;
	[Inject] public InventorySignals TheInventorySignals { get; set; }
	public void PlayerAddsObjectToInventory ()
	{
		TheInventorySignals.AddGrabItem.Dispatch (Screwdriver);
		Screwdriver.ReturnItemToHolding (false);
	}
}
