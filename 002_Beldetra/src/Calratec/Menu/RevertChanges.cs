/*
 * Menu item that discards pending graphics changes. Submit reloads the saved graphics options,
 * then resets every menu item under ApplyTo so it shows the reloaded values. Tabbing left or right
 * on this item does nothing.
 */
using Beldetra.Options;
using UnityEngine;

namespace Calratec.Menu
{
    public class RevertChanges : CalratecMenuItem
    {
        [Inject]
        public OptionsSaveFile OptionsSaveFile { get; set; }
        public GameObject ApplyTo;

        public override void Submit()
        {

            base.Submit();
            OptionsSaveFile.LoadGraphics();

            if (ApplyTo != null)
            {
                // The search includes ApplyTo itself and only active children, which is
                // GetComponentsInChildren's default.
                var allSettings =  ApplyTo.GetComponentsInChildren<CalratecMenuItem>();

                foreach (var menuItem in allSettings)
                {
                    menuItem.Reset();
                }
            }

        }
        
        public override void OnTabLeft(UnityEngine.EventSystems.BaseEventData eventData)
        {
            
        }

        public override void OnTabRight(UnityEngine.EventSystems.BaseEventData eventData)
        {
            
        }
    }
}
