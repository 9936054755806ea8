namespace Beldetra.UI
{
	/// <summary>
	/// State ids of the pause menu input context.
	/// </summary>
	public static class PauseMenuInputStates
	{
		public const int PauseLock = 0;
		public const int OFF = 1;
		public const int GameLoaded = 2;
		public const int LoadLock = 3;
	}
}
