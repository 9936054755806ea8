/*
 * Grabbable-item step helper for the mug: GetItem goes through GetGrabItem, which looks the item
 * up by its id type.
 */
using Calratec.Common;
using Calratec.UnityExtensions;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Player.Move;
using UnityEngine;

public class AledMugSteps : GrabbableItemSteps
{
	private readonly MonoBehaviour _mono;

	public AledMugSteps(MonoBehaviour mono) : base(mono)
	{
		_mono = mono;
	}

	public override StandardItem GetItem()
	{
		return GetGrabItem();
	}

	public GrabbableItem GetGrabItem()
	{
		// The as-cast gives null if the item found is not a GrabbableItem.
		return GetItem<AledMugItemId>() as GrabbableItem;
	}
}
