using UnityEngine;


public static class XboxButtons {
    /// <summary>
    /// Joystick button ids of the Xbox pad.
    /// </summary>
    public static class XboxButtonDown {
        public const int A = 0;
        public const int B = 1;
    }

    /// <summary>
    /// Either a joystick button or the number key with the same id triggers it.
    /// </summary>
    public static bool isXboxButtonPressed(int buttonId) {
        return Input.GetKeyDown("joystick button " + buttonId) || Input.GetKeyDown(buttonId.ToString());
    }
}
