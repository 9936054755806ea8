namespace Calratec.InputManager
{
	/// <summary>
	/// The two-axis controls of a pad.
	/// </summary>
	public enum JoystickInput
	{
		LeftStick,
		RightStick,
		DPad
	}
}
