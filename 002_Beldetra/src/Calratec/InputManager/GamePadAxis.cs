namespace Calratec.InputManager
{
	/// <summary>
	/// Pad sticks, with the values of the game inputs they stand for.
	/// </summary>
	public enum GamePadAxis
	{
		Paired0 = 0,
		Paired1 = 1,
		Paired2 = 2
	}
}
