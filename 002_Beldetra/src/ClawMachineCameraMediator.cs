/*
 * Switches to the claw machine camera while the player is in the claw machine state. Entering
 * dispatches this view's camera as the cutscene camera, and leaving hands control back to the
 * cinema camera. When a camera target is set, this camera is enabled only if it is the target's
 * camera.
 */
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Beldetra.IoC.Cinema.Common;
using Beldetra.Refactored;
using strange.extensions.injector.api;
using UnityEngine;

public class ClawMachineCameraMediator : CameraMediator {

	[Inject]
	public ClawMachineCameraView view { get; set; }

	[Inject]
	public UseCutsceneCamera useCameraSignal { get; set; }

	[Inject]
	public UseCinemaCamera useCinemaCamera { get; set; }

	[Inject]
	public PlayerStateSignals ThePlayerStateSignals { get; set; }

	private Camera _theCamera;

	/// <summary>
	/// Fetched from the view on first use and cached.
	/// </summary>
	private Camera theCamera {
		get {
			if(_theCamera == null) {
				_theCamera = view.GetComponent<Camera>();
			}
			return _theCamera;
		}
	}

	SignalHandler theSignalHandler;

	public override void OnRegister() {
		base.OnRegister();

		theSignalHandler = new SignalHandler();
		theSignalHandler.AddActionToSignal(StartClawMachine, ThePlayerStateSignals.ClawMachine.OnEnter);
		theSignalHandler.AddActionToSignal(StopClawMachine, ThePlayerStateSignals.ClawMachine.OnExit);
	}

	public override void OnRemove() {
		base.OnRemove();

		if(theSignalHandler != null) {
			theSignalHandler.RemoveAll();
		}
	}

	protected override void SetCameraTarget(CinemaTarget target) {
		// The target is matched by hash code, and a mismatch disables this camera.
		if(theCamera.GetHashCode() == target.targetCamera.GetHashCode()) {
			theCamera.enabled = true;
		} else {
			theCamera.enabled = false;
		}
	}

	void StartClawMachine() {
		useCameraSignal.Dispatch(theCamera);
	}

	void StopClawMachine() {
		useCinemaCamera.Dispatch();
	}
}
