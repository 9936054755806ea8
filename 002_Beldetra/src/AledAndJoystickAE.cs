/*
 * Drives a joystick removal during the CockpitSeat_RemoveJoystick state on the animator taken from
 * AledItemId's GenericItem. At 0.17 the joystick is pivoted into AledLeftHandId and the tea-spill
 * particle signal is dispatched. At 0.68 the joystick is marked Removed, its pivots are returned
 * and it is parented under the ItemHoldingId object, and ReleaseAndResolveSnap is called on the
 * save handler. returnToHolding reads the joystick that toLeftHand caches, so the 0.17 callback
 * has to have run first.
 */
using UnityEngine;
using Calratec.Signals;
using Beldetra.Player.Move;
using Beldetra.Common;
using Beldetra.InteractiveItem.StandardItem;

public class AledAndJoystickAE : AnimationEventHandler
{
	AnimationEventHandler _animationUseEventHandler;
	JoyStickItem _item;

	SignalHandler _signalHandler;

	[HideInInspector]
	public GrabbableItem GrabItemMono;
	public Transform RightHand;

	[Inject]
	public IPlayerMoveMono thePlayer { get; set; }

    [Inject]
    public GameSessionController TheGameSessionController { get; set; }

	[Inject]
	public TeaSpillSignals teaSpillSignals { get; set; }

	public override void Init()
	{
		var state = Finder.FindId<AledItemId>().GenericItem.TheAnimatorSignals.CockpitSeat_RemoveJoystick;

		SetLayer(0);
		SetAnimator(Finder.FindMe<AledItemId>().GenericItem.GetAnimator());
		SetMachineState(state);

		Add(0.17f, toLeftHand);
		Add(0.68f, returnToHolding);
        Add(0.68f, releaseSnapSaveLock);
		InitPost();
	}

    void releaseSnapSaveLock()
    {
        TheGameSaveHandler.ReleaseAndResolveSnap();
    }

    [Inject]
    public GameSaveStateHandler TheGameSaveHandler { get; set; }

	void returnToHolding()
	{
		_item.TheState = StandardItem.ItemState.Removed;
		_item.PivotArea.ReturnPivots();

		Finder.FindId<JoyStickItemId>().transform.parent = Finder.FindMe<ItemHoldingId>().transform;
	}

	void toLeftHand()
	{
		// Cached for returnToHolding; the as cast gives null when the found item is not a
		// JoyStickItem.
		_item = Finder.FindId<JoyStickItemId>().Item as JoyStickItem;

		var item = _item.ItemDefaultPivot.transform;
		var hand = Finder.FindId<AledLeftHandId>().transform;

		_item.SetActivePivot(item, hand);

		teaSpillSignals.StopParticleEffects.Dispatch();
	}
}
