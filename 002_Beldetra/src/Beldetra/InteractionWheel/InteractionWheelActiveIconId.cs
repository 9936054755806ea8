/*
 * Marker Id subclass the icon manager finds by type to reach the active use icon.
 */
namespace Beldetra.InteractionWheel
{
	public class InteractionWheelActiveIconId : InteractiveWheelUseIconId
	{

	}
}
