namespace Beldetra.UI
{
	/// <summary>
	/// The title menu's buttons and sticks, with the values of the game inputs they stand for.
	/// </summary>
	public static class Input
	{
		public enum Buttons
		{
			Submit = 0,
			Cancel = 1,
			Shoot = 2,
			Examine = 3,
			PreviousTab = 4,
			NextTab = 5,
			Switch = 7
		}

		public enum TwoAxis
		{
			Move = 0,
			MenuMove = 1,
			Camera = 2
		}
	}
}
