/*
 * Fills the save menu's slots from the save manager. The autosave slot gets the autosave
 * persister's metadata, and the other slots get the file saves in list order, with null for slots
 * beyond the saves found. Refresh runs on every enable, and again on the next frame after a
 * RefreshSaveSlots signal, so several signals in one frame cause a single refresh.
 */
using System.Collections.Generic;
using Calratec;
using Beldetra;
using Beldetra.Common;

public class SaveSlots : Id
{
    [Inject] public GameSessionController TheGameSessionController { get; set; }
    [Inject] public GameSignals TheGameSignals { get; set; }

    private AutoSaveSlot _autosaveSlot;
    private readonly List<SaveSlot> _saveSlots = new List<SaveSlot>();
    private List<FileSave> _fileSaves = new List<FileSave>();
    private SignalHandler _signalHandler = new SignalHandler();
    private bool _shouldRefresh;

    protected override void OnAwake()
    {
        base.OnAwake();
        _saveSlots.AddRange(this.FindAll<SaveSlot>());
        _autosaveSlot = this.FindMe<AutoSaveSlot>();
    }

    public void OnEnable()
    {
        _shouldRefresh = false;
        Refresh();
    }
    
    [PostConstruct]
    public void OnPostConstruct()
    {
        _signalHandler.AddActionToSignal(setShouldRefresh, TheGameSignals.RefreshSaveSlots);
    }

    private void setShouldRefresh()
    {
        _shouldRefresh = true;
    }

    void Update()
    {
        if (!_shouldRefresh) return;
        Refresh();
        _shouldRefresh = false;
    }
    
    private void Refresh()
    {
        if (TheGameSessionController != null && TheGameSessionController.SaveManager != null)
        {
            _fileSaves = TheGameSessionController.SaveManager.GetAllSlots();
            // The autosave slot is taken out of the list so that it never receives a file save.
            // Removing it again on later refreshes does nothing.
            _saveSlots.Remove(_autosaveSlot);

            if (TheGameSessionController.AutoSavePersister.PersistedObj != null)
            {
                _autosaveSlot.SetMetadata(TheGameSessionController.AutoSavePersister.PersistedObj.TheSaveMetadata);
            }
            else
            {
                _autosaveSlot.SetMetadata(null);
            }

            for (var i = 0; i < _saveSlots.Count; i++)
            {
                // Example: four slots and two saves give saves 0 and 1 to the first two slots and
                // null metadata to the last two.
                if (i < _fileSaves.Count)
                {
                    _saveSlots[i].SetMetadata(_fileSaves[i].TheSaveMetadata);
                }
                else
                {
                    _saveSlots[i].SetMetadata(null);
                }
            }
        }
    }
}
