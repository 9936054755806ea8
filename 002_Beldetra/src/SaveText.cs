/*
 * Label that is active in only one save menu mode. SaveType picks save or load at construction.
 * Each SetMenuToSave or SetMenuToLoad signal shows the label when the mode matches and hides it
 * otherwise.
 */
using strange.extensions.mediation.impl;

public class SaveText : View
{
    protected enum State { Save, Load };
    
    [Inject] public SaveMenuSignals TheSaveMenuSignals { get; set; }
    public bool SaveType;
    protected State Type;
    protected State _state;
    private SignalHandler theSignalHandler;
    
    [PostConstruct]
    public void OnConstruct()
    {
        theSignalHandler = new SignalHandler();

        // SaveType is read only here, so changing it after construction has no effect.
        if (SaveType) Type = State.Save;
        else Type = State.Load;

        theSignalHandler.AddActionToSignal(() => { SetState(State.Save); }, TheSaveMenuSignals.SetMenuToSave);
        theSignalHandler.AddActionToSignal(() => { SetState(State.Load); }, TheSaveMenuSignals.SetMenuToLoad);
    }

    protected virtual void SetState(State state)
    {
        _state = state;
        gameObject.SetActive(Type == _state);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (theSignalHandler != null) theSignalHandler.RemoveAll();
    }
}
