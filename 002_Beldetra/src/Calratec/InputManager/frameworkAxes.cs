namespace Calratec.InputManager
{
	/// <summary>
	/// Pad sticks by name, with the values of the game inputs they stand for.
	/// </summary>
	public enum frameworkAxes
	{
		left_stick = 0,
		d_pad = 1,
		right_stick = 2
	}
}
