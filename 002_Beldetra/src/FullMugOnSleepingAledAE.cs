/*
 * First wake-up handler for sleeping Aled, on the player's WakeupAled state. At the start of the
 * state it dispatches the tea splash. At 0.128 it pins the active item's full-mug left-hand pivot
 * to the EnglishLeftHandId hand.
 */
using Calratec;
using Calratec.InputTest;
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

public class FullMugOnSleepingAledAE : AnimationEventHandler
{
	#region [Injections]

	[Inject] public TeaSpillSignals TheTeaSpillSignals { get; set; }

	[Inject] public IPlayerMoveMono thePlayer { get; set; }
	[Inject] public InventorySignals TheInventorySignals { get; set; }

	#endregion [/Injections]

	#region [Item]

	GrabbableItem _fullMugItem;

	public void ProduceItemNew()
	{
		// The active item is read when the event fires, unlike FullMugOnSleepingAled2AE, which
		// reads it at Init.
		_fullMugItem = TheInventorySignals.GetActiveGrabItem();

		var mugFullLeftHandPivot = _fullMugItem.TheId.FindItemComponentId<EnglishFullMugLeftHandPivotId>().transform;
		var leftHand = Finder.FindId<EnglishLeftHandId>().transform;

		_fullMugItem.SetActivePivot(mugFullLeftHandPivot, leftHand);
	}

	#endregion [/Item]

	public void SplashPE()
	{
		TheTeaSpillSignals.SplashTea.Dispatch();
	}

	public override void Init()
	{
		SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.SpecialCases_WakeupAled);
		SetAnimator(thePlayer.TheUnityAnimator);
		SetLayer(0);

		Add(0f, SplashPE);
		Add(0.128f, ProduceItemNew);

		InitPost();
	}
}
