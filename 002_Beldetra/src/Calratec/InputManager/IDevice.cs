namespace Calratec.InputManager
{
	/// <summary>
	/// A pad as the control layout reads it: its buttons and its sticks.
	/// </summary>
	public interface IDevice
	{
		IControl GetButton(ButtonInput button);
		ITwoAxisControl GetTwoAxis(JoystickInput stick);
	}
}
