/*
 * Grabbable-item step helper for the controller. GetItem looks the item up by its id type, and the
 * base class receives the same host.
 */
using Calratec.Common;
using Calratec.UnityExtensions;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Player.Move;
using UnityEngine;

public class ControllerItemSteps : GrabbableItemSteps
{
	private readonly MonoBehaviour _mono;

	public ControllerItemSteps(MonoBehaviour mono) : base(mono)
	{
		_mono = mono;
	}

	public override StandardItem GetItem()
	{
		return GetItem<ControllerItemId>();
	}
}
