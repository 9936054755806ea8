/*
 * Forwards the view's pointer clicks to the shared PointerSignals.PointerClickInput and listens
 * for StopGame. When the game stops, the view's CanvasGroup, if it has one, blocks raycasts again
 * so the title screen can take clicks. Both subscriptions are held in one SignalHandler and
 * removed together on destroy.
 */
using System;
using Calratec;
using Calratec.InputManager;
using Calratec.InputManager._View;
using Calratec.Scripts;
using UnityEngine;

public class TitleScreenClickableView : UIClickableView
{
	private SignalHandler _signalHandler = new SignalHandler();

	[Inject]
	public PointerInputSignals<PointerEventArgs> PointerSignals { get; set; }

	[Inject]
	public GameSignals TheGameSignals { get; set; }

	public TitleScreenClickableView() : base()
	{
	}

	[PostConstruct]
	public void OnSetup()
	{
		_signalHandler.AddActionToSignal<PointerEventArgs>(DispatchClickSignal, OnPointerClickSignal);
		_signalHandler.AddActionToSignal(new Action(StopGame), TheGameSignals.StopGame);
	}

	private void StopGame()
	{
		CanvasGroup cg = GetComponent<CanvasGroup>();
		// A view without a CanvasGroup simply ignores StopGame.
		if (cg != null)
		{
			cg.blocksRaycasts = true;
		}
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
