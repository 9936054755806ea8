// Stands in for InControl's InputManager: no device is attached, so ActiveDevice is InputDevice.Null (nothing pressed) until the host attaches one.
namespace InControl
{
	public static class InputManager
	{
		static InputDevice activeDevice = InputDevice.Null;

		public static InputDevice ActiveDevice
		{
			get { return activeDevice; }
		}

		// Host-facing: the attached device becomes the active one.
		public static void AttachDevice(InputDevice inputDevice)
		{
			activeDevice = inputDevice ?? InputDevice.Null;
		}

		public static void DetachDevice(InputDevice inputDevice)
		{
			if (activeDevice == inputDevice)
			{
				activeDevice = InputDevice.Null;
			}
		}
	}
}
