/*
 * A touch pause button that re-sends its own click, enter and leave pointer signals on the
 * injected PointerSignals, wrapping each argument in PauseButtonEventArgs. OnSetup runs after
 * injection and links each base signal to its dispatch method through the SignalHandler. OnDestroy
 * removes those links.
 */
using Calratec.InputManager;
using Calratec.InputManager._View;

public class TouchPauseButton : UIClickableView
{
    private SignalHandler theSignalHandler;

    public TouchPauseButton()
    {
        this.theSignalHandler = new SignalHandler();

    }
    /// <summary>
    /// Must be injected before any pointer signal fires, since every dispatch uses it.
    /// </summary>
    [Inject]
    public PointerInputSignals<PointerEventArgs> PointerSignals { get; set; }

    [PostConstruct]
    public void OnSetup()
    {
        this.theSignalHandler.AddActionToSignal<PointerEventArgs>(DispatchClickSignal, this.OnPointerClickSignal);
        this.theSignalHandler.AddActionToSignal<PointerEventArgs>(DispatchEnterSignal, this.OnPointerEnterSignal);
        this.theSignalHandler.AddActionToSignal<PointerEventArgs>(DispatchLeaveSignal, this.OnPointerLeaveSignal);
    }

	protected override void OnDestroy ()
	{
		base.OnDestroy ();

		// Unlinks every handler so no dispatch runs on a destroyed button.
		this.theSignalHandler.RemoveAll ();
	}

    private void DispatchClickSignal(PointerEventArgs args)
    {
        this.PointerSignals.PointerClickInput.Dispatch(new PauseButtonEventArgs(args));
    }
    private void DispatchEnterSignal(PointerEventArgs args)
    {
		this.PointerSignals.PointerEnterInput.Dispatch(new PauseButtonEventArgs(args));
    }
    private void DispatchLeaveSignal(PointerEventArgs args)
    {
        this.PointerSignals.PointerLeaveInput.Dispatch(new PauseButtonEventArgs(args));
    }
    public override void OnUpdate()
    {
    }
}
