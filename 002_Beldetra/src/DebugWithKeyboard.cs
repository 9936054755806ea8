/*
 * Holds a keyboard-debug flag that flips on Keypad0 or joystick button 6 during Update, plus the
 * search text the log viewer filters by.
 */
using UnityEngine;


public class DebugWithKeyboard {
    public bool ShouldDebugWithKeyboard;
    public string RawSearchText = string.Empty;

    public void Update() {
        if (Input.GetKeyDown(KeyCode.Keypad0) || XboxButtons.isXboxButtonPressed(6)) {
            ShouldDebugWithKeyboard = !ShouldDebugWithKeyboard;
        }
    }

    private void resolveXboxKeyboard() {

    }

    public void OnGUI() {

    }
}
