/*
 * Marks the session as a first run on Awake, then subscribes to the user's ready-to-load signal in
 * Start. Pressing Q dispatches that signal, and the label reads true once it arrives.
 */
using strange.extensions.mediation.impl;
using UnityEngine;


public class TitleScreen_SaveTest : View{

    [Inject]
    public UserHandler TheUser { get; set; }

    bool _isReadyToSave;

	void Awake () {
	    GameSessionController.IsFirstTime = true;
    }

    SignalHandler _signalHandler = new SignalHandler();
    void Start() {
        _signalHandler.AddActionToSignal(onReadyToSave, TheUser.OnReadyToLoad);
    }

	void Update () {

	    if (Input.GetKeyDown(KeyCode.Q) ) { //FAKE QUIT
            TheUser.OnReadyToLoad.Dispatch();
        }
    }

    void onReadyToSave() {
        _isReadyToSave = true;
    }
    private void OnGUI() {
        GUILayout.Label("Is Ready To Save: " + _isReadyToSave);
    }
}
