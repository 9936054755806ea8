/*
 * Shows the claw machine character rig when the player enters the claw machine state and hides it
 * on exit; it starts hidden after injection. Showing reactivates the object before firing the
 * pointing and grabbing animator triggers. The signal subscriptions are dropped on destroy.
 */
using RootMotion.FinalIK;
using strange.extensions.injector.api;
using strange.extensions.mediation.impl;
using UnityEngine;

public class ClawMachineCEIK : View {
	[Inject]
	public Beldetra.Refactored.PlayerStateSignals PlayerStateSignals { get; set; }
	public Animator CEAnimator;

	public Transform Button;
	public Transform Joystick;
	public FullBodyBipedIK IK;

	private SignalHandler _signalHandler;

	[PostConstruct]
	public void OnConstruct() {
		_signalHandler = new SignalHandler();

		_signalHandler.AddActionToSignal(Show, PlayerStateSignals.ClawMachine.OnEnter);
		_signalHandler.AddActionToSignal(Hide, PlayerStateSignals.ClawMachine.OnExit);

		Hide();
	}

	protected override void OnDestroy() {
		if(_signalHandler != null) {
			_signalHandler.RemoveAll();
		}
		base.OnDestroy();
	}

	void Show () {
		gameObject.SetActive(true);
		CEAnimator.SetTrigger("LeftPoint");
		CEAnimator.SetTrigger("RightGrab");
	}

	void Hide () {
		gameObject.SetActive(false);
	}
}
