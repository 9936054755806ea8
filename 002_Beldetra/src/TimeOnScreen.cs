/*
 * Draws the seconds elapsed since the game started as a label on each GUI pass.
 */
using UnityEngine;

public class TimeOnScreen : MonoBehaviour {

    private void OnGUI() {
        GUILayout.Label(Time.time.ToString());
    }
}
