/*
 * Second wake-up handler for sleeping Aled. At 0.67 on the player's Wakeup2 state, the cached mug
 * returns to holding, the use animation plays and the mug is marked Removed.
 */
using Calratec;
using Calratec.InputTest;
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

public class FullMugOnSleepingAled2AE : AnimationEventHandler
{
	#region [Injections]

	[Inject] public IPlayerMoveMono thePlayer { get; set; }

	#endregion [/Injections]

	GrabbableItem _fullMugItem;

	public void TakeItemNew()
	{
		_fullMugItem.ReturnItemToHolding(false);
		TheInventorySignals.PlayUseActiveItemAnimation.Dispatch();
		_fullMugItem.TheState = Beldetra.InteractiveItem.StandardItem.StandardItem.ItemState.Removed;
	}

	[Inject]
	public InventorySignals TheInventorySignals { get; set; }

	public override void Init()
	{
		// The item is captured when Init runs, not when the event fires, so the event acts on the
		// item that was active at Init even if the active item changes later.
		_fullMugItem = TheInventorySignals.GetActiveGrabItem();

		SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.SpecialCases_Wakeup2);
		SetAnimator(thePlayer.TheUnityAnimator);
		SetLayer(0);

		Add(0.67f, TakeItemNew);

		InitPost();
	}
}
