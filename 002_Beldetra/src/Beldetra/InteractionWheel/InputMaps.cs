/*
 * Maps input to the interaction wheel. WheelButtonMap ties one button, and WheelJoypadMap ties an
 * x and y axis pair, to a wheel id that is kept for subclasses to use. Each subclass assigns its
 * handler to OnDown or OnUp in its constructor. QuickLookMap acts on press and has the wheel's
 * current item look. CloseWheelMap acts on release and sends the wheel's animator driver to close.
 */
using Beldetra.Common;
using UnityEngine;

namespace Beldetra.InteractionWheel
{
    public class WheelButtonMap : InputButton
    {
        /// <summary>
        /// Set once in the constructor; subclasses reach the wheel and its parts through it.
        /// </summary>
        protected InteractionWheelId Wheel;

        public WheelButtonMap(InteractionWheelId wheel, Inputs name) : base(name)
        {
            this.Wheel = wheel;
        }
    }


    public class WheelJoypadMap : InputJoypad
    {
        protected InteractionWheelId Wheel;

        public WheelJoypadMap(InteractionWheelId wheel, Inputs xAxisName, Inputs yAxisName) : base(xAxisName, yAxisName)
        {
            this.Wheel = wheel;
        }
    }
}
namespace Beldetra.InteractionWheel
{
    public class ToButtonActiveButtonMap : WheelButtonMap
    {
        public ToButtonActiveButtonMap(InteractionWheelId wheel, Inputs name) : base(wheel, name)
        {
            this.OnUp = ToButtonActiveMethod;
        }

        private void ToButtonActiveMethod()
        {
        }
    }
}
namespace Beldetra.InteractionWheel
{
    public class QuickLookMap : WheelButtonMap
    {
        public QuickLookMap(InteractionWheelId wheel, Inputs name) : base(wheel, name)
        {
            this.OnDown = QuickLook;
        }
        private void QuickLook()
        {
            // The HasItem check guards the OnLook call, so the press does nothing while the wheel
            // reports no item.
            if (Wheel.TheInteractionWheel.HasItem())
            {
                Wheel.TheInteractionWheel.NowItemMono.OnLook();
            }
        }
    }
}
namespace Beldetra.InteractionWheel
{
    public class CloseWheelMap : WheelButtonMap
    { 
        public CloseWheelMap(InteractionWheelId wheel, Inputs name) : base(wheel, name)
        {
            this.OnUp = CloseWheelMethod;
        }
        private void CloseWheelMethod()
        {
            Wheel.TheInteractionWheel.TheAnimatorDriver.ToClose();
        }
    }
}
