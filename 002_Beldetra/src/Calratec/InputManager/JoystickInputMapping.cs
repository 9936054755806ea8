/*
 * Serializable pair that links an integer game input id to a JoystickInput.
 */
using System;

namespace Calratec.InputManager
{
    [Serializable]
    public class JoystickInputMapping
    {
        public int gameInput;
        public JoystickInput calratecInput;
    }
}
