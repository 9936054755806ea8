/*
 * A separate type that inherits IWPositionerSizerId's screen margin measurement unchanged.
 */
namespace Beldetra.InteractionWheel
{
	public class SelectionSizerId : IWPositionerSizerId
	{
	}
}
