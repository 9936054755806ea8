/*
 * Sizer that WheelPositioner uses for the active button once the tutorial is complete.
 */
namespace Beldetra.InteractionWheel
{
	public class IWButtonNormalSizerId : IWPositionerSizerId
	{
	}
}
