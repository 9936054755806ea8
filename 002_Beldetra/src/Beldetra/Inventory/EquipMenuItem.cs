/*
 * An equip button. Submitting closes the combine menu and dispatches SetSelection, and when the
 * examine menu closes it asks to be reselected.
 */
using UnityEngine;

namespace Beldetra.Inventory
{
	public class EquipMenuItem : InventoryExamineMenuItem
	{

	    public override void Submit()
        {
            base.Submit();
            inventorySignals.CloseCombineMenu.Dispatch();
            inventorySignals.SetSelection.Dispatch();
        }

        protected override void OnStopInspect()
		{
			base.OnStopInspect();
            menuSignals.SetSelectedGameObject.Dispatch( gameObject );
		}


	}
}
