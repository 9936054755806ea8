/*
 * Serializable save record for control layouts that holds separate gamepad-button, joystick and
 * keyboard mapping lists, each starting empty rather than null.
 */
using System;
using System.Collections.Generic;
using Calratec.Data;

namespace Calratec.InputManager
{
	[Serializable]
	public class ControlLayoutPersistance : CalraTecPersistence
	{
        public List<GamepadButtonInputMapping> ButtonMap = new List<GamepadButtonInputMapping>();
        public List<JoystickInputMapping> JoystickMap = new List<JoystickInputMapping>();
        public List<KeyboardInputMapping> KeyboardMap = new List<KeyboardInputMapping>();
    }
}
