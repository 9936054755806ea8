/*
 * A debug IMGUI panel redrawn on each OnGUI pass. It shows one save button and one load button for
 * each slot the session's save manager reports, then buttons to save and load the auto-save slot.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.IO;
using strange.extensions.mediation.impl;
using UnityEngine.EventSystems;

public class GameSaveGUI : View
{
    [Inject]
    public GameSessionController TheGameSessionController { get; set; }

    private void OnGUI()
    {
        for (int i = 0; i < TheGameSessionController.SaveManager.GetSlotCount(); i++)
        {
            if (GUILayout.Button("Save File "+i))
            {
                TheGameSessionController.SavePersist(i);
            }
        }
        // An empty label acts as a spacer between the button groups.
        GUILayout.Label(string.Empty);
        for (int i = 0; i < TheGameSessionController.SaveManager.GetSlotCount(); i++)
        {
            if (GUILayout.Button("Load File "+i))
            {
                TheGameSessionController.SetSessionToSlotAndLoadSavedLevel(i);
            }
        }
        GUILayout.Label(string.Empty);
        if (GUILayout.Button("Save Auto Save"))
        {
            TheGameSessionController.SaveAutoSave();
        }
        if (GUILayout.Button("Load Auto Save"))
        {
            TheGameSessionController.SetSessionToAutoSaveSlot();
        }
    }

    /// <summary>
    /// Destroys its own game object when the application quits.
    /// </summary>
    private void OnApplicationQuit()
    {
        Destroy(gameObject);
    }
}
