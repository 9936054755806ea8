/*
 * Binds inventory actions to input buttons, and each button keeps the InventoryMono it acts on.
 * The D-pad variant attaches its action to OnStay and passes a 0.3 second delay to the base. The
 * generic variant attaches its action to OnUp and uses the base constructor without a delay.
 */
using Beldetra.Common;
using UnityEngine;

namespace Beldetra.Inventory
{
    public class InventoryButtonMap : InputButton
    {
        protected InventoryMono Pouch;

        public InventoryButtonMap(InventoryMono pouch, Inputs name) : base(name)
        {
            Pouch = pouch;
        }

        public InventoryButtonMap(InventoryMono pouch, Inputs name, float delayTime) : base (name, delayTime)
        {
            Pouch = pouch;
        }
    }

    public class DPadInventoryButtonMap : InventoryButtonMap
    {
        private const float DPAD_REFIRE_TIME = 0.3f;

        public DPadInventoryButtonMap(InventoryMono pouch, Inputs state, System.Action buttonAction) : base(pouch, state, DPAD_REFIRE_TIME)
        {
            OnStay = buttonAction;
        }
    }

    public class GenericInventoryButtonMap : InventoryButtonMap
    {
        
        public GenericInventoryButtonMap(InventoryMono pouch, Inputs state, System.Action buttonAction) : base(pouch, state)
        {
            OnUp = buttonAction;
        }
    }

}
