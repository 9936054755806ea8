/*
 * Finds the item behind the first GravSwitchItemId through the host and exposes it, with its
 * destination, as a StandardItem. The cast throws if the item is of another type.
 */
using Calratec;
using Calratec.UnityExtensions;
using Beldetra.InteractiveItem;
using UnityEngine;

public class GravSwitchSteps
{
	private readonly MonoBehaviour _host;

	public GravSwitchSteps(MonoBehaviour host)
	{
		this._host = host;
	}

	public StandardItem GetInteractiveItem()
	{
		GravSwitchItemId gravSwitchItemId = this._host.FindFirstInstanceWithAssert<GravSwitchItemId>();
		return (StandardItem) gravSwitchItemId.Item;
	}

	public Transform GetItemDestination()
	{
		return GetInteractiveItem().ItemDestination;
	}
}
