/*
 * Runs the rover's onboard camera. It turns on when the minigame starts, turns off for either
 * ending and keeps a noise effect flickering. On a crash it slides the camera along the impact and
 * then dispatches ShowBrokenCamera; crash motion runs only while the minigame is not over.
 */
using System;
using strange.extensions.mediation.impl;
using UnityEngine;
using Beldetra.Common;

public class RoverCamera : View
{
	[Inject]
	public RoverMinigameSignals TheRoverSignals { get; set; }
	
	public bool MainCamera = true;
	
	private const float CrashTime = 0.07f;
	
	private SignalHandler theSignalHandler;

	[PostConstruct]
	public void OnConstruct()
	{
		theSignalHandler = new SignalHandler();
		theSignalHandler.AddActionToSignal(FinishStartCutscene, TheRoverSignals.StartRoverMinigame);
		theSignalHandler.AddActionToSignal(StartEndCutscene, TheRoverSignals.EndMinigame);
		theSignalHandler.AddActionToSignal(StartEndCutscene, TheRoverSignals.ShowBrokenCamera);
		theSignalHandler.AddActionToSignal<Vector3>(StartCrash, TheRoverSignals.CrashSignal);
	}

	private UnityStandardAssets.ImageEffects.NoiseAndGrain noiseEffect;
	private Camera _camera;

	void Start () {
		noiseEffect = GetComponent<UnityStandardAssets.ImageEffects.NoiseAndGrain> ();
		_camera = GetComponent<Camera> ();
	}

	private Vector3 _crashVelocity;
	private Vector3 _startPos, _tarPosition;
	private float _crashTimeElapsed;
	private bool minigameOver = false;
	void Update () {
		if (noiseEffect != null) {
			// This is a random walk: each frame the intensity moves at most deltaTime either way
			// and stays within 0.2 to 2. For example, 1.0 with a deltaTime of 0.02 picks a value
			// from 0.98 to 1.02.
			noiseEffect.intensityMultiplier = UnityEngine.Random.Range (NextMin (), NextMax ());
		}
		
		if (!minigameOver && _crashVelocity.magnitude > 0f) {
			_crashTimeElapsed += Time.deltaTime;
			float ratio = _crashTimeElapsed / CrashTime;
			if (ratio < 1) {
				transform.position = Vector3.Lerp(_startPos, _tarPosition, ratio);
			}
			else {
				// This camera also handles ShowBrokenCamera through StartEndCutscene, which sets
				// minigameOver and so ends this branch.
				TheRoverSignals.ShowBrokenCamera.Dispatch();
			}
		}
	}

	private float NextMin() { 
		return Mathf.Max (noiseEffect.intensityMultiplier - Time.deltaTime, 0.2f); 
	}

	private float NextMax() { 
		return Mathf.Min (noiseEffect.intensityMultiplier + Time.deltaTime, 2.0f);
	}
	
	protected override void OnDestroy()
	{
		base.OnDestroy();
		if (theSignalHandler != null) {
			theSignalHandler.RemoveAll();
		}
	}
	
	private void FinishStartCutscene()
	{
		_camera.enabled = MainCamera;
	}
	
	private void StartEndCutscene()
	{
		minigameOver = true;
		_camera.enabled = false;
	}


	private void StartCrash(Vector3 impact)
	{
		_crashVelocity = impact;
		_startPos = transform.position;
		// The assignment moves the camera at once and stores that same point as the lerp target,
		// with the old position as the start. The offset is impact times 0.014, so an impact of
		// (10,0,0) gives 0.14 units.
		_tarPosition = (transform.position += (impact * CrashTime/5));
	}
}
