/*
 * An examine button: after the base submit it dispatches OpenExamineMenu.
 */
using UnityEngine;

namespace Beldetra.Inventory
{
	public class ExamineMenuItem : InventoryExamineMenuItem
	{
		public override void Submit()
		{
			base.Submit();
			inventorySignals.OpenExamineMenu.Dispatch();
		}
	}
}
