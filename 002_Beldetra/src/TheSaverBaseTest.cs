/*
 * Base test view for savers and persisters. Subclasses assign TheSaver, ThePersister and
 * TheTestFile in Init, which runs during OnStart before legal user changes are allowed. Each
 * frame, Update passes whichever component is set to StandardRun. There, keys or pad buttons clear
 * the status, save the test file, load, or toggle whether legal user changes are allowed. OnGUI
 * draws each component's status and its loaded object, if any.
 */
using Calratec.Data;
using strange.extensions.mediation.impl;
using UnityEngine;

public class TheSaverBaseTest<T> : View where T : class {

    [Inject]
    public UserHandler TheUser { get; set; }

    protected ISaver<T> TheSaver;
    protected IPersister<T> ThePersister;
    protected T TheTestFile;

    protected const string PATH_WITHOUT_EXT = "MySave";
    protected const string PATH_WITH_EXT = PATH_WITHOUT_EXT + ".sav";
    uint SteamAppId = 0;

    protected override void OnStart() {
        base.OnStart();

        Init();
        // Set after Init, so the harness starts with legal user changes allowed whatever the
        // subclass did.
        TheUser.IsLegalChangeAllowed = true;
    }

    protected virtual void Init(){}

    string _screenLog = "Not Run";
    void Update() {
        if (TheSaver != null) {
            SaverRun();
        }

        if (ThePersister != null) {
            PersisterRun();
        }
    }

    protected virtual void SaverRun() { StandardRun(TheSaver); }
    protected virtual void PersisterRun() { StandardRun(ThePersister); }

    protected void StandardRun(IPersistenceComponent<T> persistenceComponent) {

        if (Input.GetKeyDown(KeyCode.C) || XboxButtons.isXboxButtonPressed(5)) {
            if (persistenceComponent !=  null) {
                persistenceComponent.Status.Clear();
            }
        }

        if (Input.GetKeyDown(KeyCode.A) || Ps4Buttons.IsPs4SquarePress()) {
            // onSave runs before the save is queued, so a subclass can change TheTestFile first.
            onSave();
            persistenceComponent.AsyncSave(TheTestFile);
        }


        if (Input.GetKeyDown(KeyCode.Q) || Ps4Buttons.IsPs4TrianglePress()) {
            persistenceComponent.AsyncLoad();
        }

        if (Input.GetKeyDown(KeyCode.S) || Ps4Buttons.IsPs4CirlePress()) {
            TheUser.IsLegalChangeAllowed = !TheUser.IsLegalChangeAllowed;
        }
    }

    public virtual void onSave() {}

    public virtual void onGUI() {

    }

    private void OnGUI() {

        // The subclass hook draws before the status labels, so its output appears above them.
        onGUI();
        

        if (TheSaver != null) {
            GuiLabel(TheSaver.Status.ToString(), Color.green);

            if (TheSaver.TheObject != null) {
                GuiLabel("Loaded Object -> " + TheSaver.TheObject, Color.red);
            }
        }

        if (ThePersister != null) {
            GuiLabel(ThePersister.Status.ToString(), Color.green);

            if (ThePersister.Saver.TheObject != null) {
                GuiLabel("Loaded Object -> " + ThePersister.Saver.TheObject, Color.red);
            }
        }
    }

    void GuiLabel(string label, Color color ) {
        GUI.color = color;
        GUILayout.Label(label);
        // Resets the tint so later GUI drawing in the same pass is not colored.
        GUI.color = Color.white;
    }
}
