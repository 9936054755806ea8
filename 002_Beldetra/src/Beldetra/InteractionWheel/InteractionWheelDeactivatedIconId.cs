/*
 * Marker Id subclass the icon manager finds by type to reach the deactivated use icon.
 */
namespace Beldetra.InteractionWheel
{
	public class InteractionWheelDeactivatedIconId : InteractiveWheelUseIconId
	{

	}
}
