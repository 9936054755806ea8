/*
 * Relays pointer clicks and hovers on this inventory item view to the shared pointer signals,
 * wrapped as InventoryItemPointerEventArgs.
 */
using Calratec.InputManager._View;

public class InventoryItemClickableView : UIClickableView
{

	[Inject] public PointerInputSignals<PointerEventArgs> PointerSignals { get; set; }

	/// <summary>
	/// Keeps the subscriptions made in OnSetup so that OnDestroy can remove them after the base
	/// cleanup.
	/// </summary>
	SignalHandler _signalHandler = new SignalHandler();

	[PostConstruct]
	public void OnSetup()
	{
		_signalHandler.AddActionToSignal<PointerEventArgs>(DispatchClickSignal, OnPointerClickSignal);
		_signalHandler.AddActionToSignal<PointerEventArgs>(DispatchOverSignal, OnPointerOverSignal);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		_signalHandler.RemoveAll();
	}

	void DispatchClickSignal(PointerEventArgs args)
	{
		PointerSignals.PointerClickInput.Dispatch(new InventoryItemPointerEventArgs(args));
	}

	void DispatchOverSignal(PointerEventArgs args)
	{
		PointerSignals.PointerOverInput.Dispatch(new InventoryItemPointerEventArgs(args));
	}
}
