/*
 * Step helper that returns the computer item by looking up its id type through ItemSteps.
 */
using Beldetra.InteractiveItem;
using UnityEngine;

public class ComputerSteps : ItemSteps
{
	private readonly MonoBehaviour _mono;

	public ComputerSteps(MonoBehaviour mono)
	{
		_mono = mono;
	}

	public override StandardItem GetItem()
	{
		return GetItem<ComputerItemId>();
	}
}
