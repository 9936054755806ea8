/*
 * Targets the item found by MapLevel1ItemId. Checks that the camera named MapCamera becomes
 * enabled, polling for about 4 s of frame time and checking once more after the loop before
 * failing.
 */
using System.Collections;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using UnityEngine;

public class HallwayMapSteps : ItemSteps
{
	MonoBehaviour _host;

	public HallwayMapSteps(MonoBehaviour host)
	{
		this._host = host;
	}

	public Transform GetItemDestination()
	{
		return this.GetItem().ItemDestination;
	}

	public override StandardItem GetItem()
	{
		return this.GetItem<MapLevel1ItemId>();
	}

	public IEnumerator ThenMapCameraIsActive()
	{
		for (float i = 0; i < 4; i += Time.deltaTime)
		{
			if (Finder.FindMe<Camera>("MapCamera").enabled)
				break;
			yield return null;
		}
		if (!Finder.FindMe<Camera>("MapCamera").enabled)
			IntegrationTest.Fail("Map Camera Is Not Active");
	}
}
