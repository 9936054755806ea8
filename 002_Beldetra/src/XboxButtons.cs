using UnityEngine;


public static class XboxButtons {
    /// <summary>
    /// Either a joystick button or the number key with the same id triggers it.
    /// </summary>
    public static bool isXboxButtonPressed(int buttonId) {
        return Input.GetKeyDown("joystick button " + buttonId) || Input.GetKeyDown(buttonId.ToString());
    }
}
