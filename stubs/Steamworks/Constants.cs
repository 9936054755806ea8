// Stands in for Steamworks.NET's Constants: the base ids of the callback groups the game's Steamworks structs use.
namespace Steamworks
{
	public static class Constants
	{
		public const int k_iSteamUserCallbacks = 100;
		public const int k_iSteamUserStatsCallbacks = 1100;
	}
}
