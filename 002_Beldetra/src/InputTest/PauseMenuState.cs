namespace InputTest
{
	/// <summary>
	/// State ids of PauseMenuInputMap.
	/// </summary>
	public static class PauseMenuState
	{
		public const int Unpaused = 0;
		public const int Paused = 1;
	}
}
