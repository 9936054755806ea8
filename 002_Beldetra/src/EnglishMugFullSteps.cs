/*
 * Step helper that returns the full mug item by looking up its id type through ItemSteps.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using UnityEngine;

public class EnglishMugFullSteps : ItemSteps
{
	private MonoBehaviour _host;

	public EnglishMugFullSteps(MonoBehaviour host)
	{
		_host = host;
	}

	public override StandardItem GetItem()
	{
		return GetItem<EnglishMugFullItemId>();
	}
}
