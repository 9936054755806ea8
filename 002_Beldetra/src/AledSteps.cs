/*
 * Test steps for this character's item. They read the Animator on the object named AJ and assert
 * that drinking states are entered or left within a time limit. Each assertion is wrapped with
 * ToCoroutine on the host so it runs as a nested step and the next step waits for it.
 */
using System.Collections;
using AssertionExtensions;
using Calratec.Common;
using Calratec.UnityExtensions;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using UnityEngine;

public class AledSteps : ItemSteps
{
	private readonly _TestingComponent _host;

	public AledSteps(_TestingComponent host)
	{
		_host = host;
	}

	public override StandardItem GetItem()
	{
		return GetItem<AledItemId>();
	}

	public IEnumerator ThenAledShouldSpitOutTea()
	{
		var animator = new AnimatorReader(Finder.FindId<AledItemId>().FindMe<Animator>("AJ"));
		var aledSigs = new AledAnimatorSignals();

		// The entry must be seen within 50 before the exit check starts; the exit then has its own
		// limit of 40.
		yield return animator.AssertStateEntered(aledSigs.CockpitSeat_DrinkingSpitFinish, 50f).ToCoroutine(_host);
		yield return animator.AssertStateExit(aledSigs.CockpitSeat_DrinkingSpitFinish, 40f).ToCoroutine(_host);

	}

	public IEnumerator ThenAledShouldContinueDrinkingTea()
	{
		// Searches for AJ without scoping the search to the item, unlike the spit check above.
		var animator = new AnimatorReader(Finder.FindMe<Animator>("AJ"));
		var aledSigs = new AledAnimatorSignals();

		yield return animator.AssertStateEntered(aledSigs.CockpitSeat_DrinkingLoop, 40f).ToCoroutine(_host);
	}
}
