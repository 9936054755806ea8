// Stands in for InControl's CustomInputDeviceProfile: a device profile a game writes; it keeps what its constructor sets.
using UnityEngine;

namespace InControl
{
	public class CustomInputDeviceProfile
	{
		public string Name { get; protected set; }
		public string Meta { get; protected set; }
		public string[] SupportedPlatforms { get; protected set; }
		public float Sensitivity { get; protected set; }
		public float LowerDeadZone { get; protected set; }
		public float UpperDeadZone { get; protected set; }
		public InputControlMapping[] ButtonMappings { get; protected set; }
		public InputControlMapping[] AnalogMappings { get; protected set; }

		protected static InputControlSource KeyCodeButton(params KeyCode[] keyCodeList)
		{
			return new KeyCodeButton(keyCodeList);
		}
	}
}
