using Assets.Beldetra.IoC;
using Calratec.InputManager;

namespace Calratec.InputTest
{
	/// <summary>
	/// Two-axis ids of the inventory's pointer context; InspectItem is the stick that turns the
	/// examined item, as in InventoryInputMap.
	/// </summary>
	public enum InventoryAction
	{
		InspectItem = (int)TwoAxisIds.InspectObject
	}
}
