/*
 * Wraps an InControl input device so callers get IControl buttons and ITwoAxisControl sticks
 * through the game's own enums. Each call builds a new wrapper, so controls merged into one result
 * do not carry over to the next call.
 */
using InControl;

namespace Calratec.InputManager.Implementations.InControlImpl
{
	/// <summary>
	/// An InControl device as the control layout reads it.
	/// </summary>
	public class InControlDevice : IDevice
	{
		public InControlDevice(InputDevice device)
		{
			Device = device;
		}

		public InputDevice Device { get; private set; }

		public IControl GetButton(ButtonInput button)
		{
			return new InControlButtonControl(Device.GetControl(InControlType(button)));
		}

		public ITwoAxisControl GetTwoAxis(JoystickInput stick)
		{
			switch (stick)
			{
				case JoystickInput.RightStick:
					return new InControlTwoAxisControl(stick, Device.RightStick);
				case JoystickInput.DPad:
					return new InControlTwoAxisControl(stick, Device.DPad);
				// Any stick other than RightStick and DPad, LeftStick included, reads the left
				// stick.
				default:
					return new InControlTwoAxisControl(stick, Device.LeftStick);
			}
		}

		static InputControlType InControlType(ButtonInput button)
		{
			switch (button)
			{
				case ButtonInput.Action1: return InputControlType.Action1;
				case ButtonInput.Action2: return InputControlType.Action2;
				case ButtonInput.Action3: return InputControlType.Action3;
				case ButtonInput.Action4: return InputControlType.Action4;
				case ButtonInput.LeftBumper: return InputControlType.LeftBumper;
				case ButtonInput.RightBumper: return InputControlType.RightBumper;
				case ButtonInput.Menu: return InputControlType.Menu;
				// A button not listed above becomes None, which is then passed to
				// Device.GetControl as it stands.
				default: return InputControlType.None;
			}
		}
	}
}
