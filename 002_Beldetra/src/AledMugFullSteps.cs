/*
 * Test step helper that returns the full mug item by looking up its id type through ItemSteps.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using UnityEngine;

public class AledMugFullSteps : ItemSteps
{
	private readonly MonoBehaviour _host;

	public AledMugFullSteps(MonoBehaviour host)
	{
		_host = host;
	}

	public override StandardItem GetItem()
	{
		return GetItem<AledMugFullItemId>();
	}
}
