/*
 * Shows or hides a broken-camera object and its white-noise sound in response to rover minigame
 * signals. ShowBrokenCamera calls Show and EndMinigame calls Hide; both are registered on
 * construction and removed on destroy.
 */
using Beldetra.Common;
using strange.extensions.mediation.impl;
using UnityEngine;

public class BrokenCamera : View
{
	[Inject]
	public RoverMinigameSignals TheRoverSignals { get; set; }

	public SFXView _whiteNoise;

	public bool MainCamera = true;

	private SignalHandler theSignalHandler;

	[PostConstruct]
	public void OnConstruct()
	{
		theSignalHandler = new SignalHandler();
		theSignalHandler.AddActionToSignal(Hide, TheRoverSignals.EndMinigame);
		theSignalHandler.AddActionToSignal(Show, TheRoverSignals.ShowBrokenCamera);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		if (theSignalHandler != null) {
			theSignalHandler.RemoveAll();
		}
	}

	//--------------------------------------------------
	// Camera switching
	//--------------------------------------------------

	private void Show() 
	{
		// MainCamera flips the meaning: when it is true the object appears on Show and vanishes on
		// Hide, and when it is false the reverse happens.
		gameObject.SetActive(MainCamera);
		_whiteNoise.Play();
	}

	private void Hide()
	{
		gameObject.SetActive(!MainCamera);
		_whiteNoise.Stop(0.1f);
	}
}
