/*
 * Same state and timing as AledSpillFinishAE, but it returns EnglishMugFull, which
 * EnglishMugFactory assigns before Init. The animator is Aled's first ItemAnimators entry, or null
 * if there is none.
 */
using System.Linq;
using Beldetra.Common;

public class AledSpitFinishAE : AnimationEventHandler
{
	#region [Public]

	public GrabbableItem EnglishMugFull;

	#endregion [Public]

	public override void Init()
	{
		var aledMono = Finder.FindId<AledItemId>().GenericItem;

		SetMachineState(aledMono.TheAnimatorSignals.CockpitSeat_DrinkingSpitFinish);
		SetAnimator(aledMono.ItemAnimators.FirstOrDefault());
		SetLayer(0);

		Add(0.553f, ReturnMug);
		InitPost();
	}

	private void ReturnMug()
	{
		EnglishMugFull.ReturnItemToHolding(false);
	}
}
