/*
 * Maps four face-button names to joystick button ids 0 to 3. A button counts as pressed on the
 * frame that joystick button, or the number key with the same id, goes down.
 */
using UnityEngine;


public static class Ps4Buttons {
    public static bool IsPs4CirlePress() {
        return isPs4ButtonPressed(0);
    }

    public static bool IsPs4CrossPress() {
        return isPs4ButtonPressed(1);
    }

    public static bool IsPs4SquarePress() {
        return isPs4ButtonPressed(2);
    }

    public static bool IsPs4TrianglePress() {
        return isPs4ButtonPressed(3);
    }

    public static bool isPs4ButtonPressed(int buttonId) {
        return Input.GetKeyDown("joystick button " + buttonId) || Input.GetKeyDown(buttonId.ToString());
    }
}
