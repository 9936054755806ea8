/*
 * Takes every behaviour unchanged from PS4UserHandler, giving the editor PS4 mapping its own
 * user-handler type.
 */
namespace Beldetra.Start
{
    internal class EditorPS4UserHandler : PS4UserHandler
	{
	}
}
