/*
 * Menu button that switches the save menu into save mode before it navigates. It also submits
 * itself whenever ShowSaveGameMenu fires, and it drops that subscription when destroyed.
 */
using Calratec.Menu;

public class SaveGame : GoToMenuButton
{
    [Inject]
    public SaveMenuSignals TheSaveMenuSignals { get; set; }

    private SignalHandler theSignalHandler;
    [PostConstruct]
    public void OnConstruct()
    {
        theSignalHandler = new SignalHandler();
        theSignalHandler.AddActionToSignal(Submit, TheSaveMenuSignals.ShowSaveGameMenu);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (theSignalHandler != null) theSignalHandler.RemoveAll();
    }

    public override void Submit()
    {
        TheSaveMenuSignals.SetMenuToSave.Dispatch();
        base.Submit();
    }
}
