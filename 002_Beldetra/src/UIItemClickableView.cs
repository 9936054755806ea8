/*
 * Uses the same binding pattern as ItemClickableView, forwarding click, enter, leave and over
 * events to the shared pointer signals, but wraps them in TouchItemPointerEventArgs with no item
 * attached.
 */
using Beldetra.InteractiveItem;
using Calratec;

public class UIItemClickableView : Calratec.InputManager._View.ClickableView
{
	[Inject]
	public PointerInputSignals<PointerEventArgs> PointerSignals { get; set; }

	SignalHandler theSignalHandler;

	[PostConstruct]
	public void OnSetup()
	{
		// OnEnable does nothing while the handler is null, so it is called here to make the first
		// bindings once the handler exists.
		theSignalHandler = new SignalHandler ();
		OnEnable ();
	}

	public void OnEnable()
	{
		if (theSignalHandler != null) {
			theSignalHandler.RemoveAll ();
			theSignalHandler.AddActionToSignal<PointerEventArgs>(DispatchClickSignal, OnPointerClickSignal);
			theSignalHandler.AddActionToSignal<PointerEventArgs>(DispatchEnterSignal, OnPointerEnterSignal);
			theSignalHandler.AddActionToSignal<PointerEventArgs>(DispatchLeaveSingal, OnPointerLeaveSignal);
			theSignalHandler.AddActionToSignal<PointerEventArgs>(DispatchOverSignal, OnPointerOverSignal);
		}
	}

	void DispatchOverSignal(PointerEventArgs args)
	{
		PointerSignals.PointerOverInput.Dispatch(new TouchItemPointerEventArgs(args));
	}

	/// <summary>
	/// Clears all four bindings, so a disabled view dispatches no pointer signals until OnEnable
	/// rebinds them.
	/// </summary>
	public void OnDisable()
	{
		if (theSignalHandler != null) {
			theSignalHandler.RemoveAll ();
		}
	}

	void DispatchClickSignal(PointerEventArgs args)
	{
		PointerSignals.PointerClickInput.Dispatch(new TouchItemPointerEventArgs(args));
	}

	void DispatchEnterSignal (PointerEventArgs args)
	{
		PointerSignals.PointerEnterInput.Dispatch(new TouchItemPointerEventArgs(args));
	}

	void DispatchLeaveSingal(PointerEventArgs args)
	{
		PointerSignals.PointerLeaveInput.Dispatch(new TouchItemPointerEventArgs(args));
	}
}
