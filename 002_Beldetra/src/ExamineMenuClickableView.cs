/*
 * Forwards this view's pointer click and move events, unchanged, to the shared injected pointer
 * signals.
 */
using Calratec.InputManager._View;

public class ExamineMenuClickableView : ClickableView
{

	[Inject] public PointerInputSignals<PointerEventArgs> PointerSignals { get; set; }

	/// <summary>
	/// Runs after injection, so PointerSignals is already set when the listeners are added.
	/// </summary>
	[PostConstruct]
	public void OnSetup()
	{
		OnPointerClickSignal.AddListener(DispatchClickSignal);
		OnPointerMoveSignal.AddListener(DispatchMoveSignal);
	}

	void DispatchClickSignal(PointerEventArgs args)
	{
		PointerSignals.PointerClickInput.Dispatch(args);
	}

	void DispatchMoveSignal(MoveEventArgs args)
	{
		PointerSignals.PointerMoveInput.Dispatch(args);
	}
}
