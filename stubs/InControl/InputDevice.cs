// Stands in for InControl's InputDevice: a controller, its controls and its sticks; InputDevice.Null is the device active when none is attached.
using System.Collections.Generic;

namespace InControl
{
	public class InputDevice
	{
		public static readonly InputDevice Null = new InputDevice("None");

		readonly Dictionary<InputControlType, InputControl> controls = new Dictionary<InputControlType, InputControl>();

		public InputDevice(string name)
		{
			Name = name;
			LeftStick = new TwoAxisInputControl();
			RightStick = new TwoAxisInputControl();
			DPad = new TwoAxisInputControl();
		}

		public string Name { get; protected set; }

		public InputControl GetControl(InputControlType inputControlType)
		{
			InputControl control;
			// A control the device lacks is created on first request and kept. InControl instead
			// returns the shared InputControl.Null for such a control.
			if (!controls.TryGetValue(inputControlType, out control))
			{
				control = new InputControl(inputControlType.ToString(), inputControlType);
				controls.Add(inputControlType, control);
			}
			return control;
		}

		public InputControl LeftStickX { get { return GetControl(InputControlType.LeftStickX); } }
		public InputControl LeftStickY { get { return GetControl(InputControlType.LeftStickY); } }
		public TwoAxisInputControl LeftStick { get; protected set; }
		public TwoAxisInputControl RightStick { get; protected set; }
		public TwoAxisInputControl DPad { get; protected set; }
	}
}
