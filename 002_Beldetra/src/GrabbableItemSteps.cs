/*
 * Checks how a grabbable item's active pivot, icon and id move between parents, using the item
 * returned by the inherited GetGrabItem. Each assertion runs as a coroutine on the stored
 * MonoBehaviour.
 */
using System.Collections;
using AssertionExtensions;
using Beldetra.InteractiveItem;
using UnityEngine;
using Finder = Beldetra.Common.Finder;

public class GrabbableItemSteps : ItemSteps
{
	private readonly MonoBehaviour _mono;
	public GrabbableItemSteps(MonoBehaviour mono)
	{
		this._mono = mono;
	}

	private IEnumerator pivotIsChildOf(Transform parent, float timeTilFail)
	{
		yield return this.GetGrabItem().PivotArea.TheActivePivot.AssertIsChildOf(parent, timeTilFail).ToCoroutine(this._mono);
	}

	private IEnumerator pivotIsNotChildOf(Transform parent, float timeTilFail)
	{
		yield return this.GetGrabItem().PivotArea.TheActivePivot.AssertIsNotChildOf(parent, timeTilFail).ToCoroutine(this._mono);
	}

	/// <summary>
	/// The pivot must first become a child of parent and then leave it, each within 2 s, so the
	/// order of the two checks matters.
	/// </summary>
	public IEnumerator ThenParentsAndUnparentsCorrectly(Transform parent)
	{
		const float timeTilFail = 2f;

		yield return this.pivotIsChildOf(parent, timeTilFail).ToCoroutine(this._mono);
		yield return this.pivotIsNotChildOf(parent, timeTilFail).ToCoroutine(this._mono);
	}

	/// <summary>
	/// Only a 0.1 s window, so the pivot must already be outside parent or leave it almost at once.
	/// </summary>
	public IEnumerator ThenItemIsNotChildOf(Transform parent)
	{
		const float timeTilFail = 0.1f;
		yield return this.pivotIsNotChildOf(parent, timeTilFail).ToCoroutine(this._mono);
	}

	/// <summary>
	/// The icon's RectTransform must end up under itemSelected within 5 s.
	/// </summary>
	public IEnumerator ThenIconIsAddedToInventory(Transform itemSelected)
	{
		const float timeTilFail = 5;
		yield return this.GetGrabItem().Icon.TheRectTransform.AssertIsChildOf(itemSelected, timeTilFail);
	}
	
	/// <summary>
	/// Passes once the item id's transform is a child of itemHolding, within 2 s.
	/// </summary>
	public IEnumerator ThenItemIsDeclaredUsed(Transform itemHolding)
	{
		const int timeTilFail = 2;
		yield return this.GetGrabItem().TheId.transform.AssertIsChildOf(itemHolding, timeTilFail).ToCoroutine(this._mono);
	}
}
