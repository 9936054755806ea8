/*
 * A combine button in the inventory examine menu. Submitting it dispatches StartCombine, and the
 * base class hears that signal and runs OnCombine, which here also holds the pressed look. The
 * button is enabled only when TheInventorySignals.CanCombineItems() returns true. When combining
 * stops, the button asks to be reselected.
 */
using Calratec.InputTest;
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;

namespace Beldetra.Inventory
{
    public class CombineMenuItem : InventoryExamineMenuItem
    {
        [Inject]
        public InventorySignals TheInventorySignals { get; set; }





        public override void Submit()
        {
            base.Submit();
            
            
            inventorySignals.StartCombine.Dispatch();
        }


        protected override void OnEnable()
        {
            base.OnEnable();
            // Sets interactable straight from CanCombineItems(), without the pause or combine
            // checks that SetInteractable makes.
            interactable = TheInventorySignals.CanCombineItems();
        }

        /// <summary>
        /// Unlike the base, this does not look at the inspect flag, and it reselects only when it
        /// also re-enables. If combining is active or not possible, interactable keeps its earlier
        /// value.
        /// </summary>
        protected override void SetInteractable()
        {
            if (paused)
            {
                interactable = false;
                return;
            }
           
            if (!combine && TheInventorySignals.CanCombineItems())
            {
                interactable = true;
                if (reselectOnresume)
                {
                    reselectOnresume = false;
                    menuSignals.SetSelectedGameObject.Dispatch(gameObject);
                }
            }
        }

        protected override void OnCombine()
        {
            base.OnCombine();
            
          
            // Moves to the Pressed state instantly (second argument true), so the button looks
            // held down for as long as combine mode lasts.
            DoStateTransition(Selectable.SelectionState.Pressed, true);
        }

		protected override void StopCombine()
		{
			base.StopCombine();
            
            // Combine mode leaves this button disabled, so focus is given back to it once the
            // combine ends.
            menuSignals.SetSelectedGameObject.Dispatch(gameObject);
        }


	}
}
