/*
 * Base menu item for one numbered save slot, which switches between save and load behaviour on
 * SetMenuToSave and SetMenuToLoad. SetMetadata and SetState both lead to UpdateText, which sets
 * the label, date and interactable flag and republishes the metadata when the slot is selected.
 * Submit needs two presses: the first arms the slot, and the second saves or loads. Saving over an
 * existing save first shows a warning, while ApplyChanges saves directly.
 */
using System;
using Calratec;
using Calratec.Dialog;
using Calratec.Menu;
using Beldetra.Loader;
using Beldetra.Options;
using UnityEngine.UI;

public class SaveSlot : CalratecMenuItem
{
    protected enum State { Save, Load };

    [Inject] public OptionsSaveFile optionsSaveFile { get; set; }
    [Inject] public SaveMenuSignals TheSaveMenuSignals { get; set; }
    [Inject] public GameSessionController TheGameSessionController { get; set; }
    [Inject] public GameSignals TheGameSignals { get; set; }
    [Inject] public UserHandler TheUserHandler { get; set; }
    [Inject] public GameSaveStateHandler SaveStateHandler { get; set; }
    
    public Text SlotText;
    public Text Date;
    public int SlotNumber;
    protected SaveMetadata Metadata;
    protected State _state;
    private SignalHandler theSignalHandler;
    /// <summary>
    /// Set by the first Submit after selection and cleared on deselect, so moving away disarms the
    /// slot.
    /// </summary>
    private bool _selectedTouch;

    [PostConstruct]
    public void OnConstruct()
    {
        theSignalHandler = new SignalHandler();
        theSignalHandler.AddActionToSignal(() => { SetState(State.Save); }, TheSaveMenuSignals.SetMenuToSave);
        theSignalHandler.AddActionToSignal(() => { SetState(State.Load); }, TheSaveMenuSignals.SetMenuToLoad);
    }

    protected virtual void SetState(State state)
    {
        _state = state;
        UpdateText();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (theSignalHandler != null) theSignalHandler.RemoveAll();
    }

    private bool isAmerican() {
        return optionsSaveFile.languageOptions.voice == LanguageOptions.Voice.American;
    }

    protected string GetFormattedDate(DateTime date) {
        if(isAmerican()) {
            // hh gives a 12-hour hour with no AM or PM marker, so 14:07 shows as 02:07. American
            // voice puts the month before the day.
            return date.ToString("MM/dd/yy hh:mm");
        } else {
            return date.ToString("dd/MM/yy hh:mm");
        }
    }

    public void SetMetadata(SaveMetadata metadata)
    {
        Metadata = metadata;
        UpdateText();
    }

    protected virtual void UpdateText()
    {
        // Missing metadata or a missing title counts as empty. In save mode the slot shows NEW
        // SAVE and is selectable; in load mode it shows EMPTY SLOT and is disabled.
        if (Metadata == null || Metadata.StoryTitle == null)
        {
            if (_state == State.Save)
            {
                SlotText.text = "NEW SAVE";
                interactable = true;
            }
            else
            {
                SlotText.text = "EMPTY SLOT";
                interactable = false;
            }
            Date.text = string.Empty;
        }
        else
        {
            SlotText.text = Metadata.StoryTitle.GetDisplayText(optionsSaveFile.languageOptions.GetTextLanguage()).ToUpper();
            Date.text = GetFormattedDate(Metadata.Date);
            interactable = true;
        }

        // Keeps the details panel in step when the data of a selected slot changes.
        if (selected) TheSaveMenuSignals.SelectedSlot.Dispatch(Metadata);
    }

    public override void OnSelect(UnityEngine.EventSystems.BaseEventData eventData)
    {
        base.OnSelect(eventData);
        TheSaveMenuSignals.SelectedSlot.Dispatch(Metadata);
    }

    public override void OnDeselect(UnityEngine.EventSystems.BaseEventData eventData)
    {
        base.OnDeselect(eventData);
        _selectedTouch = false;
    }

    public override void Submit()
    {
        // Example: select the slot, press submit once to arm it, then press again to act.
        // Deselecting in between returns the slot to the first press.
        if (_selectedTouch)
        {
            if (_state == State.Save) TryToSave();
            else OnLoad();
        }
        else _selectedTouch = true;
    }

    protected void TryToSave()
    {
        // Overwriting an existing save goes through the warning instead of saving straight away.
        if (Metadata != null && Metadata.StoryTitle != null) DisplayWarning();
        else OnSave();
    }

    protected virtual void OnSave()
    {
        TheGameSessionController.SavePersist(SlotNumber);
        // Reads the slot back from the save manager, so the displayed metadata is what was
        // persisted.
        var saveSlot = TheGameSessionController.SaveManager.GetSlot(SlotNumber).PersistedObj;
        SetMetadata(saveSlot.TheSaveMetadata);
    }

    protected virtual void OnLoad()
    {
        // Order here: lock the user on the title screen, stop the game, stop the start-up
        // autosave, then load the slot.
        resolveSettingUserLock();
        TheGameSignals.StopGame.Dispatch();
        SaveStateHandler.StopAutoSaveOnStartUp();
        TheGameSessionController.SetSessionToSlotAndLoadSavedLevel(SlotNumber);
    }

    protected void resolveSettingUserLock() {
        if (LevelNames.IsTitleScreen()) {
            TheUserHandler.LockCurrentUser();
        }
    }

    public override void ApplyChanges()
    {
        OnSave();
    }
    
    private void SelectThisSlot()
    {
        menuSignals.SetSelectedGameObject.Dispatch(gameObject);
    }

    private void DisplayWarning()
    {
        // Searches the siblings, including inactive objects, and uses the first warning found. If
        // there is none, nothing happens and no save is made.
        var warnings = transform.parent.GetComponentsInChildren<ApplyChangesWarning>(true);
        if (warnings.Length > 0)
        {
            warnings[0].ActionOnExit = SelectThisSlot;
            warnings[0].SetAppliesToGameObject(gameObject);
            warnings[0].Visible = true;
        }
    }
}
