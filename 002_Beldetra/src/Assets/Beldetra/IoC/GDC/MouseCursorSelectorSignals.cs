/*
 * Groups the cursor signals that MouseCursorSelector subscribes to; PointerMoving carries whether
 * the pointer is currently moving.
 */
using strange.extensions.signal.impl;

namespace Assets.Beldetra.IoC.GDC
{
    public class MouseCursorSelectorSignals
    {
        public Signal<bool> PointerMoving = new Signal<bool>();
        public Signal ShowCurser = new Signal();
        public Signal HideCurser = new Signal();
        public Signal CursorToArrow = new Signal();
        public Signal CursorToPointer = new Signal();
    }
}
