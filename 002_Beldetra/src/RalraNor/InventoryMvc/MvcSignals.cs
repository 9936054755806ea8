/*
 * Distinct signal types, so the injector can bind and inject each one separately by type.
 */
using strange.extensions.signal.impl;
using UnityEngine;

namespace RalraNor.InventoryMvc
{
	public class CloseNormalNotify : Signal
	{
	}

	public class HasOpenedSignal : Signal
	{
	}

	public class HasClosedSignal : Signal
	{
	}

	public class NegationActiveSignal : Signal
	{
	}

	public class CloseAndEquipSignal : Signal
	{
	}

	public class MoveSelectionDownSignal : Signal
	{
	}

	public class MoveSelectionUpSignal : Signal
	{
	}

	/// <summary>
	/// Carries the item's scene view together with its model.
	/// </summary>
	public class AddItemAndMakeActiveSignal : Signal<InventoryItemView, InventoryItemModel>
	{
	}

	public class ReorderInventoryNotify : Signal
	{
	}

	public class RescaleIconsNotify : Signal
	{
	}

	public class UseActiveItemSignal : Signal
	{
	}
}
