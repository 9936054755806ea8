/*
 * Keyboard-driven test view whose Update checks keypad keys each frame and triggers one
 * save-related action per key. Keypad0 stamps the session file's metadata with the current time
 * and a random completion percent. Keypad7 and Keypad9 dispatch the user handler's ready-to-load
 * and legal session-user-change signals. Keypad8 logs the serialized form of slot 0's persisted
 * object.
 */
using Calratec.Extensions;
using UnityEngine;
using Beldetra.Loader;
using strange.extensions.mediation.impl;

public class BeldetraSaveTest : View {

    [Inject]
    public SavingGUI TheSavingGUI { get; set; }

    [Inject]
    public LordeNor OnScreenLog { get; set; }

    [Inject]
    public Beldetra.Options.AutoSavePersister TheAutosave { get; set; }
    [Inject]
    public GameSaveManager SaveManager { get; set; }
    [Inject]
    public GameSession Session { get; set; }
    [Inject]
    public UserHandler TheUser { get; set; }

    void Awake() {

    }

    void Update() {

        if (Input.GetKeyDown(KeyCode.Keypad0)) {
            FileSave save = Session.TheFile;
            save.TheSaveMetadata.Date = System.DateTime.Now;
            save.TheSaveMetadata.CompletionPercent = Random.Range(0f, 100f);
        }

        if (Input.GetKeyDown(KeyCode.Keypad7)) {
            TheUser.OnReadyToLoad.Dispatch();
        }

        if (Input.GetKeyDown(KeyCode.Keypad8)) {
            var save = SaveManager.GetSlot(0).PersistedObj;
            Debug.Log(save.GetSerializedString());
        }

        if (Input.GetKeyDown(KeyCode.Keypad9)) {
            TheUser.OnLegalSessionUserChange.Dispatch();
        }
    }

    void updateLog() {

    }

    string getSaveFileStr(string title, FileSave slot) {

        // Builds a one-line summary of a slot's metadata plus its current level, with the title
        // first.
        return "{0}   Date: {1}   Percent: {2}   Level: {3}".format(title, slot.TheSaveMetadata.Date, slot.TheSaveMetadata.CompletionPercent, slot.NowLevel);
    }
}
