/*
 * Turns a joypad stick or D-pad into up and down moves through the inventory slots. The navigation
 * map registers NavigationMethod as its OnStay handler with a 0.3 second delay. That method
 * measures how far the axis points from straight up and calls the slot manager of the held
 * InventoryMono to move the selection.
 */
using Calratec.Extensions;
using Beldetra.Common;
using UnityEngine;

namespace Beldetra.Inventory
{
    public class InventoryJoypadMap : InputJoypad
    {
        protected InventoryMono Pouch;

        public InventoryJoypadMap(InventoryMono pouch, Inputs xAxisName, Inputs yAxisName, float delayTime ) : base(xAxisName, yAxisName, delayTime)
        {
            Pouch = pouch;
        }
    }

    public class InventoryNavigationMap : InventoryJoypadMap
    {
        private const float DPAD_REFIRE_TIME = 0.3f;
        private const int DPAD_UPPER_LIMIT = 45;
        private const int DPAD_LOWER_LIMIT = 135;

        public InventoryNavigationMap(InventoryMono pouch, Inputs xAxis, Inputs yAxis) : base(pouch, xAxis, yAxis, DPAD_REFIRE_TIME)
        {
            OnStay = NavigationMethod;
        }

        /// <summary>
        /// Only the absolute angle matters. (0,1) gives 0 and moves up, (0,-1) gives 180 and moves
        /// down, and (1,0) gives 90 and does nothing, as does an angle of exactly 45 or 135. The
        /// two ranges cannot overlap, so at most one move happens per call.
        /// </summary>
        void NavigationMethod(Vector2 axis)
        {
            //calculation angular position in degrees from vertical position
            var offAngle = axis.GetAngleFrom(Vector2.up);
            var degrees = offAngle.degrees;

            if (IsDpadUp(degrees))
            {
                Pouch.SlotManager.MoveSelectionUp();
            }

            if (IsDpadDown(degrees))
            {
                Pouch.SlotManager.MoveSelectionDown();
            }
        }

        private static bool IsDpadDown(float angle)
        {
            return DPAD_LOWER_LIMIT < Mathf.Abs(angle);
        }

        private static bool IsDpadUp(float angle)
        {
            return Mathf.Abs(angle) < DPAD_UPPER_LIMIT;
        }
    }
}
