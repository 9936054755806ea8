// Stands in for InControl's XboxOneInputDevice: an Xbox One pad with the id of its joystick.
namespace InControl
{
	public class XboxOneInputDevice : InputDevice
	{
		public XboxOneInputDevice(uint joystickId) : base("Xbox One Controller")
		{
			JoystickId = joystickId;
		}

		public uint JoystickId { get; private set; }
	}
}
