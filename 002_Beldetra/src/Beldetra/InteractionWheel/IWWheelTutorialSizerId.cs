/*
 * Sizer that WheelPositioner uses for the wheel, when the button is inactive, while the tutorial
 * is not yet complete.
 */
namespace Beldetra.InteractionWheel
{
	public class IWWheelTutorialSizerId : IWPositionerSizerId
	{
	}
}
