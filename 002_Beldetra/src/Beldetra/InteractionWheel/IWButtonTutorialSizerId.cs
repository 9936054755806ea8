/*
 * Sizer that WheelPositioner uses for the active button while the tutorial is not yet complete.
 */
namespace Beldetra.InteractionWheel
{
	public class IWButtonTutorialSizerId : IWPositionerSizerId
	{
	}
}
