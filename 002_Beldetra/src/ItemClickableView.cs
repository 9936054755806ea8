/*
 * Forwards pointer events on an item to the shared pointer input signals, wrapping each one in
 * ItemPointerEventArgs together with this view's Item. The bindings live in a SignalHandler that
 * OnEnable rebuilds and OnDisable clears.
 */
using Beldetra.InteractiveItem;
using Calratec;
using strange.extensions.signal.impl;

public class ItemClickableView : Calratec.InputManager._View.ClickableView
{
	/// <summary>
	/// Attached to every forwarded event and read at dispatch time, so reassigning it changes later
	/// events.
	/// </summary>
	public IBeldetraItem Item;

	[Inject]
	public PointerInputSignals<PointerEventArgs> PointerSignals { get; set; }

	SignalHandler theSignalHandler;

	[PostConstruct]
	public void OnSetup()
	{
		// OnEnable skips its work while the handler is null, so it is called here once the handler
		// exists to make the first bindings.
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
		PointerSignals.PointerOverInput.Dispatch(new ItemPointerEventArgs(args, Item));
	}

	public void OnDisable()
	{
		if (theSignalHandler != null) {
			theSignalHandler.RemoveAll ();
		}
	}

	void DispatchClickSignal(PointerEventArgs args)
	{
		PointerSignals.PointerClickInput.Dispatch(new ItemPointerEventArgs(args, Item));
	}

	void DispatchEnterSignal (PointerEventArgs args)
	{
		PointerSignals.PointerEnterInput.Dispatch(new ItemPointerEventArgs(args, Item));
	}

	void DispatchLeaveSingal(PointerEventArgs args)
	{
		PointerSignals.PointerLeaveInput.Dispatch(new ItemPointerEventArgs(args, Item));
	}
}
