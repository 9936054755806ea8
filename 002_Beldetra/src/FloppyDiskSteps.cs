/*
 * Points the inherited grabbable-item steps at the item found by FloppyDiskItemId.
 */
using UnityEngine;

public class FloppyDiskSteps : GrabbableItemSteps
{
	private readonly MonoBehaviour _mono;

	public FloppyDiskSteps(MonoBehaviour mono) : base(mono)
	{
		this._mono = mono;
	}

	public override Beldetra.InteractiveItem.StandardItem.StandardItem GetItem()
	{
		return this.GetItem<FloppyDiskItemId>();
	}

}
