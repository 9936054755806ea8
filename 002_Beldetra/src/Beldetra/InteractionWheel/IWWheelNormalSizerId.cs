/*
 * Sizer that WheelPositioner uses for the wheel, when the button is inactive, once the tutorial is
 * complete.
 */
namespace Beldetra.InteractionWheel
{
	public class IWWheelNormalSizerId : IWPositionerSizerId
	{
	}
}
