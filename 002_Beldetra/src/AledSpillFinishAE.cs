/*
 * Schedules an event on Aled's drinking-spit-finish state on layer 0. At the 0.553 mark, the
 * injected AledMug is returned to holding.
 */
using Beldetra.Common;
using UnityEngine;

public class AledSpillFinishAE : AnimationEventHandler
{
	#region [Injections]

	[Inject] public AledMug AledsMug { get; set; }

	#endregion [Injections]

	public override void Init()
	{
		var aledMono = Finder.FindId<AledItemId>().GenericItem;

		SetMachineState(aledMono.TheAnimatorSignals.CockpitSeat_DrinkingSpitFinish);
		SetAnimator(aledMono.GetAnimator());
		SetLayer(0);

		Add(0.553f, ReturnMug);
		InitPost();
	}

	private void ReturnMug()
	{
		AledsMug.ReturnItemToHolding(false);
	}
}
