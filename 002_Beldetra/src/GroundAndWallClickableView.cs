/*
 * Relays pointer clicks and hovers on this view to the shared pointer signals, wrapped as
 * GroundPointerEventArgs.
 */
using Calratec.InputManager._View;

public class GroundAndWallClickableView : ClickableView
{
	[Inject] public PointerInputSignals<PointerEventArgs> PointerSignals { get; set; }

	/// <summary>
	/// Records the subscriptions made in OnSetup so that OnDestroy can remove them together after
	/// the base cleanup.
	/// </summary>
	SignalHandler theSignalHandler = new SignalHandler();

	[PostConstruct]
	public void OnSetup()
	{
		theSignalHandler.AddActionToSignal<PointerEventArgs>(DispatchClickSignal, OnPointerClickSignal);
		theSignalHandler.AddActionToSignal<PointerEventArgs>(DispatchOverSignal, OnPointerOverSignal);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		theSignalHandler.RemoveAll();
	}

	void DispatchClickSignal(PointerEventArgs args)
	{
		PointerSignals.PointerClickInput.Dispatch(new GroundPointerEventArgs(args));
	}

	void DispatchOverSignal(PointerEventArgs args)
	{
		PointerSignals.PointerOverInput.Dispatch(new GroundPointerEventArgs(args));
	}
}
