/*
 * Finds the first cockpit chair instance through the host and exposes the destination transform of
 * its item.
 */
using Calratec.UnityExtensions;
using Beldetra.InteractiveItem;
using UnityEngine;

public class CockpitChairSteps
{
	private readonly _TestingComponent _host;

	public CockpitChairSteps(_TestingComponent host)
	{
		_host = host;
	}

	public Transform GetItemDestination()
	{
		// This direct cast throws if the chair's item is not a StandardItem.
		return ((StandardItem)GetItem()).ItemDestination;
	}

	private IBeldetraItem GetItem()
	{
		return _host.FindFirstInstance<CockpitChairItemId>().Item;
	}
}
