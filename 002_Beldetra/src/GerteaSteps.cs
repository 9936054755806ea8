/*
 * Points the inherited item steps at the item found by GerteaItemId and checks its animator
 * through the inherited GetAnimatorReader. MakeTea must start within 2 s and Idle must follow
 * within 20 s. Both assertions run as coroutines on the stored MonoBehaviour.
 */
using System.Collections;
using AssertionExtensions;
using UnityEngine;

public class GerteaSteps : ItemSteps
{
	private readonly MonoBehaviour _mono;

	public GerteaSteps(MonoBehaviour mono)
	{
		this._mono = mono;
	}

	public override Beldetra.InteractiveItem.StandardItem.StandardItem GetItem()
	{
		return this.GetItem<GerteaItemId>();
	}

	public IEnumerator ThenGerteaMakesTea()
	{
		GerteaAnimatorSignals signals = new GerteaAnimatorSignals();
		const int timeTilFail = 2;
		yield return this.GetAnimatorReader().AssertStateEntered(signals.BaseLayer_MakeTea, timeTilFail).ToCoroutine(this._mono);
		const int timeTilFail2 = 20;
		yield return this.GetAnimatorReader().AssertStateEntered(signals.BaseLayer_Idle, timeTilFail2).ToCoroutine(this._mono);
	}
}
