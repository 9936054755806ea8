/*
 * Plays the tea gag at Gertea on the player's Gertea state. In order, the events put the active
 * mug in the right hand, set it on Gertea's slider and use it up, pick it up by its full pivot,
 * play any end dialogue, then add it back as a full grab item. InitMug sets Mug and Gertea before
 * these events fire.
 */
using Beldetra.Common;
using Beldetra.ItemCollector;
using Beldetra.Player.Move;
using UnityEngine;

public class MugUsedOnGerteaAE : AnimationEventHandler
{
	AnimationEventHandler _animationEventHandler;

	public IMugItem Mug;
	public GerteaItem Gertea;
	public Transform PlayerPickUpPivot;

	[Inject] public IPlayerMoveMono thePlayer { get; set; }
	[Inject] public Beldetra.Inventory.InventorySlotManager SlotManager { get; set; }

	public override void Init()
	{
		// Clears events left by an earlier Init so that setting up again does not stack them.
		TheAnimatorEvents.Clear();
		SetLayer(0);
		SetAnimator(thePlayer.TheUnityAnimator);
		SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_Gertea);
		Add(0.090f, PlayerProduceMug);
		Add(0.162f, PlayerPutsMugOnSlider);
		Add(0.543f, PlayerTakesNewObjectFromSlider);
		Add(0.841f, PlayerEndTeaDialogue);
		Add(0.927f, PlayerAddsObjectToInventory);
		InitPost();
	}

	public void PlayerProduceMug()
	{
		GrabbableItem useItem = TheInventorySignals.GetActiveGrabItem();
		useItem.ParentAndZeroOut(thePlayer.RightUnityHand, true);
	}

	public void PlayerPutsMugOnSlider()
	{
		GrabbableItem useItem = TheInventorySignals.GetActiveGrabItem();
		Mug.GrabItem.ParentAndZeroOut(Gertea.SliderPivot.transform, false);

		// The collector drops the mug by its collider before the slot manager uses up the active
		// item.
		ItemCollector.RemoveItem.Dispatch(useItem.TheId.gameObject.GetComponent<Collider>());
		SlotManager.UseActiveItem();
	}

	[Inject] public PlayerItemCollectorSignals ItemCollector { get; set; }

	public void PlayerTakesNewObjectFromSlider()
	{
		Mug.PickupFull();
	}

	[Inject] public Calratec.InputTest.InventorySignals TheInventorySignals { get; set; }

	public void PlayerAddsObjectToInventory()
	{
		Mug.GrabItem.PivotArea.ReturnPivots();
		TheInventorySignals.AddGrabItem.Dispatch(Mug.GrabItem);
		Mug.Fill();
	}

	public void PlayerEndTeaDialogue()
	{
		if (Mug.GrabItem.EndDialogue != null)
		{
			Mug.GrabItem.EndDialogue.Play();
		}
	}

	public void InitMug<TEmptyMug>(IMugItem mug, GerteaItem _gertea) where TEmptyMug : ItemId
	{
		Mug = mug;
		PlayerPickUpPivot = Mug.GrabItem.ItemDefaultPivot;
		Gertea = _gertea;
	}
}
