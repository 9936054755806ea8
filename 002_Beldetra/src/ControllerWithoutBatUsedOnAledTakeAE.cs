/*
 * On the no-batteries end state, the controller's pivot is restored at 0.49 and it returns to
 * holding; it is never passed to Aled.
 */
using Calratec;
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

public class ControllerWithoutBatUsedOnAledTakeAE : ControllerUsedOnAledBaseAE
{
	#region [Injections]

	[Inject]
	public IPlayerMoveMono thePlayer { get; set; }

	#endregion [/Injections]

	public override void Init()
	{
		SetLayer(0);
		SetAnimator(thePlayer.TheUnityAnimator);
		SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.SpecialCases_HandControllerNoBatteriesEnd);
		Add(0.49f, TakeControllerNoBats);
		InitPost();
	}

	private void TakeControllerNoBats()
	{
		// This instance's cache is separate from the produce handler's, so when it is empty the
		// controller is found by its id.
		if (_controllerItem == null)
		{
			_controllerItem = ItemFinder.Find(typeof(ControllerItemId)) as GrabbableItem;
		}

		_controllerItem.ReturnPivotToItem();
		_controllerItem.ReturnItemToHolding(true);
	}
}
