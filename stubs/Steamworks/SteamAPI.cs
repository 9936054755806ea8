// Stands in for Steamworks.NET's SteamAPI: Steam is not running here, so Init fails and there are no callbacks to run.
namespace Steamworks
{
	public static class SteamAPI
	{
		public static bool Init()
		{
			return false;
		}

		public static void RunCallbacks()
		{
		}

		public static void Shutdown()
		{
		}
	}
}
