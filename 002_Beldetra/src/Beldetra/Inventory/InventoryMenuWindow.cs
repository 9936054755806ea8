/*
 * Inventory menu window that, when enabled, selects its first selectable through the menu signals
 * and listens for the go-back signal.
 */
using Calratec.InputTest;
using Calratec.Menu;

namespace Beldetra.Inventory
{

    public class InventoryMenuWindow : EventDrivenMenuWindow
    {
        [Inject]
        public InventorySignals inventorySignals { get; set; }

        /// <summary>
        /// Selection is dispatched only when FirstSelectable carries a Selectable that is
        /// interactable; otherwise nothing is selected.
        /// </summary>
        protected override void SelectFirstObj()
        {
            var maybe = FirstSelectable.GetComponent<UnityEngine.UI.Selectable>();
            if (maybe != null && maybe.interactable)
            {
                menuSignals.SetSelectedGameObject.Dispatch(FirstSelectable);
            }
        }

        protected override void OnEnable()
        {
            // Nothing is selected or registered while menuSignals has not been injected.
            if (menuSignals != null)
            {
                SelectFirstObj();
                menuSignals.GoBack.AddListener(OnBack);
            }
        }
    }
}
