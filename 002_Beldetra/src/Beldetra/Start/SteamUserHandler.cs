/*
 * Reuses EditorUserHandler unchanged, so Steam builds get the no-sign-in behaviour and the
 * three-second ready delay.
 */
namespace Beldetra.Start
{
	class SteamUserHandler : EditorUserHandler
	{
	}
}
