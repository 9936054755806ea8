/*
 * Forwards this view's own pointer-click signal to the shared PointerSignals.PointerClickInput,
 * passing a new PointerEventArgs built from the incoming one. The subscription is made after
 * injection and removed through the SignalHandler on destroy.
 */
using Calratec;
using Calratec.InputManager._View;
using Calratec.InputManager;

public class InitClickableView : UIClickableView
{
	[Inject]
	public PointerInputSignals<PointerEventArgs> PointerSignals { get; set; }

	private SignalHandler _signalHandler = new SignalHandler();

	public InitClickableView()
	{
	}

	[PostConstruct]
	public void OnSetup()
	{
		// This runs in PostConstruct because PointerSignals is injected only after construction.
		_signalHandler.AddActionToSignal<PointerEventArgs>(DispatchClickSignal, OnPointerClickSignal);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		_signalHandler.RemoveAll();
	}

	private void DispatchClickSignal(PointerEventArgs args)
	{
		PointerSignals.PointerClickInput.Dispatch(new PointerEventArgs(args));
	}
}
