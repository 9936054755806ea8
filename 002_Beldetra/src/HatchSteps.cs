/*
 * Points the inherited item steps at the item found by HatchItemId.
 */
using Beldetra.InteractiveItem;
using UnityEngine;

public class HatchSteps : ItemSteps
{
	private readonly MonoBehaviour _host;

	public HatchSteps(MonoBehaviour host)
	{
		this._host = host;
	}

	public override StandardItem GetItem()
	{
		return this.GetItem<HatchItemId>();
	}
}
