/*
 * Returns the IControl for a Unity KeyCode, so keys act as controls.
 */
using UnityEngine;

namespace Calratec.InputManager
{
    public interface IKeyboard
    {
        IControl GetKey(KeyCode key);
    }
}
