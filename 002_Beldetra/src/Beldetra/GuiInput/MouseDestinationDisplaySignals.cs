/*
 * Holds the parameterless FireDisplay signal that triggers the mouse destination marker.
 */
using strange.extensions.signal.impl;

namespace Beldetra.GuiInput
{
    public class MouseDestinationDisplaySignals
    {
        public Signal FireDisplay = new Signal();
    }
}
