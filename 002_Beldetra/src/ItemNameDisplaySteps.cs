/*
 * Checks that the English text of the item name display equals the expected name within 1.5 s. The
 * display is found through a host kept in a static field, so each new instance replaces the host
 * for all instances.
 */
using System.Collections;
using AssertionExtensions;
using Calratec.Dialog;
using Calratec.UnityExtensions;
using UnityEngine;

public class ItemNameDisplaySteps
{
	private static MonoBehaviour _host;

	public ItemNameDisplaySteps(MonoBehaviour host)
	{
		ItemNameDisplaySteps._host = host;
	}

	private static Beldetra.ItemNameDisplay.ItemNameDisplayId GetItemNameDisplay()
	{
		return _host.FindFirstInstanceWithAssert<Beldetra.ItemNameDisplay.ItemNameDisplayId>();
	}

	public IEnumerator ThenDisplayShouldBe(string displayName)
	{
		yield return GetItemNameDisplay().GetDisplayText().GetDisplayText(Language.English).AssertEqualTo(displayName, 1.5f).ToCoroutine(_host);
	}
}
