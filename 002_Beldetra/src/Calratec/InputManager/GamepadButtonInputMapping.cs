/*
 * Serializable pair that links an integer game input id to a ButtonInput.
 */
using System;

namespace Calratec.InputManager
{
    [Serializable]
    public class GamepadButtonInputMapping
    {
        public int gameInput;
        public ButtonInput calratecInput;
    }
}
