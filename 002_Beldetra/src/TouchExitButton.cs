/*
 * A clickable UI view that re-sends its own click, enter and leave pointer signals on the injected
 * shared pointer input signals, each wrapped in a new ExitButtonEventArgs. The three subscriptions
 * are made once after injection and removed on destroy.
 */
using Calratec.InputManager._View;

public class TouchExitButton : UIClickableView
{
    private SignalHandler theSignalHandler = new SignalHandler();

    [Inject] public PointerInputSignals<PointerEventArgs> PointerSignals { get; set; }

    /// <summary>
    /// Runs after injection, so PointerSignals is set before any handler can dispatch on it.
    /// </summary>
    [PostConstruct]
    public void OnSetup()
    {
        theSignalHandler.AddActionToSignal<PointerEventArgs>(DispatchClickSignal, OnPointerClickSignal);
        theSignalHandler.AddActionToSignal<PointerEventArgs>(DispatchEnterSignal, OnPointerEnterSignal);
        theSignalHandler.AddActionToSignal<PointerEventArgs>(DispatchLeaveSignal, OnPointerLeaveSignal);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        theSignalHandler.RemoveAll();
    }

    private void DispatchClickSignal(PointerEventArgs args)
    {
        PointerSignals.PointerClickInput.Dispatch(new ExitButtonEventArgs(args));
    }

    private void DispatchEnterSignal(PointerEventArgs args)
    {
        PointerSignals.PointerEnterInput.Dispatch(new ExitButtonEventArgs(args));
    }

    private void DispatchLeaveSignal(PointerEventArgs args)
    {
        PointerSignals.PointerLeaveInput.Dispatch(new ExitButtonEventArgs(args));
    }
}
