namespace Calratec.InputManager.Model
{
	/// <summary>
	/// Controller is 0 and so the default. The other names of a kind share its value.
	/// </summary>
	public enum InputType
	{
		Controller = 0,
		Gamepad = Controller,
		XboxController = Controller,
		XBoxController = Controller,
		KeyboardAndMouse = 1,
		MouseAndKeyboard = KeyboardAndMouse,
		Mouse = KeyboardAndMouse,
		TouchDevice = 2,
		Touch = TouchDevice,
		Pointer = TouchDevice,
		ControllerOrKeyboard = 3,
		Keyboard = ControllerOrKeyboard,
		ControllerDPad = 4
	}
}
