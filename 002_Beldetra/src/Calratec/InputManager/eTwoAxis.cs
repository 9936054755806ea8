namespace Calratec.InputManager
{
	/// <summary>
	/// Console pad sticks, with the values of the game inputs they stand for.
	/// </summary>
	public enum eTwoAxis
	{
		LeftStick = 0,
		MouseScroll = 1,
		RightStick = 2
	}
}
