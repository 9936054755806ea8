/*
 * A serializable holder for the chosen input type, defaulting to Gamepad. OptionsSaveFile maps
 * these values to and from InputType.
 */
using System;
using System.ComponentModel;

namespace Beldetra.Options
{
	[Serializable]
	public class InputOptions
	{
		public enum SelectableInputTypes
		{
			[Description("Keyboard and Mouse")]
			KeyboardAndMouse = 0,
			[Description("Gamepad")]
			Gamepad = 1,
		}

		public SelectableInputTypes inputType = SelectableInputTypes.Gamepad;

		public InputOptions()
		{
		}
	}
}
