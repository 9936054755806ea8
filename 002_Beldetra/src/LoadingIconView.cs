/*
 * Shows or hides a CanvasGroupFader when LoadingIconSignals Show or Hide is dispatched, finding
 * the fader on first use.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using Beldetra.Common;
using Beldetra.Story.Model;
using Beldetra.Story;
using Calratec.InputManager.GUI;

public class LoadingIconView : View
{
	private SignalHandler signalHandler;

	[Inject]
	public LoadingIconSignals LoadingSignals {get;set;}

	private CanvasGroupFader _canvasGroup;
	/// <summary>
	/// Found on first access and cached; a null result is searched for again next time.
	/// </summary>
	private CanvasGroupFader canvasGroup
	{
		get
		{
			if(_canvasGroup == null)
			{
				_canvasGroup = this.FindMe<CanvasGroupFader>();
			}
			return _canvasGroup;
		}
	}

	[PostConstruct]
	public void OnConstruct()
	{
		// Each handler sets Visible directly, so repeated Show or Hide dispatches leave the same
		// result.
		signalHandler = new SignalHandler ();

		signalHandler.AddActionToSignal (
			()=>
			{
				canvasGroup.Visible = true;
			},
			LoadingSignals.Show);

		signalHandler.AddActionToSignal (
			()=>
			{
				canvasGroup.Visible = false;
			},
			LoadingSignals.Hide);
	}
}
