/*
 * Save slot for the autosave. It is always titled AUTOSAVE and is selectable only in load mode
 * when metadata exists. It loads through the autosave session and saves through the autosave
 * persister.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutoSaveSlot : SaveSlot
{
    protected override void UpdateText()
    {
        interactable = Metadata != null && _state == State.Load;
        SlotText.text = "AUTOSAVE";
        // A MinValue date is treated like missing metadata and leaves the date blank.
        if (Metadata == null || Metadata.Date == System.DateTime.MinValue) Date.text = string.Empty;
        else Date.text = GetFormattedDate(Metadata.Date);
    }

    protected override void OnLoad()
    {
        SaveStateHandler.StopAutoSaveOnStartUp();
        resolveSettingUserLock();
        TheGameSessionController.SetSessionToAutoSaveSlot();
    }

    protected override void OnSave()
    {
        TheGameSessionController.SaveAutoSave();
        SetMetadata(TheGameSessionController.AutoSavePersister.PersistedObj.TheSaveMetadata);
    }
}
