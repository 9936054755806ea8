/*
 * Test view for the user handler. On start it subscribes to the sign-out signal and appends the
 * handling method's name to an on-screen log. Each frame it updates the user handler and maps keys
 * or PS4 buttons to sign-in and lock. OnGUI shows the log and the user's ToString.
 */
using BGLog = BGLogging.BGLog;
using strange.extensions.mediation.impl;
using UnityEngine;

public class UserTest : View {
    private readonly SignalHandler _signalHandler = new SignalHandler();
    private string _log = string.Empty;

    [Inject]
    public UserHandler TheUser { get; set; }

    [Inject]
    public Initializer TheInitializer { get; set; }
    
    protected override void OnStart() {

        base.OnStart();
        _signalHandler.AddActionToSignal(onSessionUserDiffersFromNowUser, TheUser.OnSessionUserSignOut );
    
    }

    private void onSessionUserDiffersFromNowUser() {

        // GetCurrentMethod returns its caller's name, so this appends this handler's own name each
        // time the signal fires.
        _log += BGDebug.GetCurrentMethod();

    }

    private void Update() {

        // Runs every frame before the input checks.
        TheUser.Update();

        if (Input.GetKeyDown(KeyCode.C) || XboxButtons.isXboxButtonPressed(XboxButtons.XboxButtonDown.B)) {
            
        }

        if (Input.GetKeyDown(KeyCode.A) || Ps4Buttons.IsPs4SquarePress()) {
            
            TheUser.RequestSignIn();

        }

        if (Input.GetKeyDown(KeyCode.S) || Ps4Buttons.IsPs4CirlePress()) {

            TheUser.LockCurrentUser();

        }

        if (Input.GetKeyDown(KeyCode.L) || Ps4Buttons.IsPs4CrossPress()) {

        }


    }


    void OnGUI() {
        GUILayout.Label("THE LOG: \n" + _log);
        GUILayout.Label(TheUser.ToString());
    }
}
