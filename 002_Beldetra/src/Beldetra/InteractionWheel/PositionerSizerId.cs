/*
 * Two empty IWPositionerSizerId subclasses that differ only by type.
 */
using Beldetra.InteractionWheel;

namespace Beldetra.InteractionWheel
{
    public class ButtonSizerId : IWPositionerSizerId
    {
    }

    public class ButtonWithTextSizerId : IWPositionerSizerId
    {
    }
}
