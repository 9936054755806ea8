/*
 * Camera that turns toward LookAt every frame until the minigame starts, when it deactivates
 * itself. On EndMinigame it reactivates and snaps to EndPosition every frame. Both subscriptions
 * live in one handler that is cleared on destroy.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class ShipCamera : View {

	[Inject] public RoverMinigameSignals TheRoverSignals { get; set; }
	public Transform LookAt;
	public Transform EndPosition;
	SignalHandler theSignalHandler;
	bool _endCinematic = false;

	[PostConstruct]
	public void OnConstruct () 
	{
		theSignalHandler = new SignalHandler ();
		theSignalHandler.AddActionToSignal (FinishStartCutscene, TheRoverSignals.StartRoverMinigame);
		theSignalHandler.AddActionToSignal (StartEndCutscene, TheRoverSignals.EndMinigame);
	}

	protected override void OnDestroy () 
	{
		base.OnDestroy ();
		if (theSignalHandler != null) {
			theSignalHandler.RemoveAll ();
		}
	}

	void FinishStartCutscene()
	{
		gameObject.SetActive (false);
	}

	void StartEndCutscene()
	{
		// The subscription outlives deactivation because the handler is cleared only on destroy,
		// so this call can reactivate the camera.
		gameObject.SetActive (true); 
		_endCinematic = true;
	}

	void Update ()
	{
		if (_endCinematic) {
			transform.position = EndPosition.position;
			transform.rotation = EndPosition.rotation;

		} else {
			// Update does not run while the object is inactive, so aiming happens only before the
			// minigame starts.
			transform.LookAt (LookAt);
		}
	}
}
