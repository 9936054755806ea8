/*
 * An inventory menu window that, each time it is enabled, selects its first slot item when that
 * item exists and is interactable, and starts listening for the back signal.
 */
using Calratec;
using Calratec.Menu;
using strange.extensions.signal.impl;
using UnityEngine;
using UnityEngine.UI;
using Calratec.InputTest;

namespace Beldetra.Inventory
{
    public class InventoryItemMenuWindow : EventDrivenMenuWindow
    {
        [Inject]
        public InventorySignals inventorySignals { get; set; }

        public InventorySlotMenuItem FirstItem;

        protected override void SelectFirstObj()
        {
            if (FirstItem != null && FirstItem.interactable)
            {
                menuSignals.SetSelectedGameObject.Dispatch(FirstItem.gameObject);
            }
        }

        protected override void OnEnable()
        {
            // Before menuSignals is injected this does nothing: no item is selected and OnBack is
            // not subscribed.
            if (menuSignals != null)
            {
                SelectFirstObj();
                menuSignals.GoBack.AddListener(OnBack);
            }
        }
    }
}
