/*
 * Forwards click and hover events from a UI element to the shared pointer signals as
 * InventoryPointerEventArgs, which carry no item. Listeners are added in OnSetup and removed in
 * OnDestroy.
 */
using Beldetra.InteractiveItem;
using Calratec;
using strange.extensions.signal.impl;

public class PouchClickableView : Calratec.InputManager._View.UIClickableView
{
	[Inject]
	public PointerInputSignals<PointerEventArgs> PointerSignals { get; set; }

	[PostConstruct]
	public void OnSetup()
	{
		OnPointerClickSignal.AddListener (DispatchClickSignal);
		OnPointerOverSignal.AddListener (DispatchOnOverSignal);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy ();
		OnPointerClickSignal.RemoveListener (DispatchClickSignal);
		OnPointerOverSignal.RemoveListener (DispatchOnOverSignal);
	}

	void DispatchClickSignal(PointerEventArgs args)
	{
		PointerSignals.PointerClickInput.Dispatch(new InventoryPointerEventArgs(args));
	}

	void DispatchOnOverSignal(PointerEventArgs args)
	{
		PointerSignals.PointerOverInput.Dispatch(new InventoryPointerEventArgs(args));
	}
}
