/*
 * Grabbable-item step helper for the mug; GetItem looks the item up by its id type.
 */
using Calratec.UnityExtensions;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Player.Move;
using UnityEngine;

public class EnglishMugSteps : GrabbableItemSteps
{
	private readonly MonoBehaviour _mono;

	public EnglishMugSteps(MonoBehaviour mono) : base(mono)
	{
		_mono = mono;
	}

	public override StandardItem GetItem()
	{
		return GetItem<EnglishMugItemId>();
	}
}
