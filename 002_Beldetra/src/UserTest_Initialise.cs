/*
 * Dispatches the user handler's legal session-user-change signal whenever Keypad9 is pressed.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class UserTest_Initialise : View {

    [Inject]
    public UserHandler TheUser { get; set; }

	void Update () {
	    if (Input.GetKeyDown(KeyCode.Keypad9)) {
            TheUser.OnLegalSessionUserChange.Dispatch();
        }
	}
}
