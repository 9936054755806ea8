/*
 * Serializable pair that links an integer game input id to a Unity KeyCode.
 */
using System;
using UnityEngine;

namespace Calratec.InputManager
{
    [Serializable]
    public class KeyboardInputMapping
    {
        public int gameInput;
        public KeyCode keyboardButton;
    }
}
