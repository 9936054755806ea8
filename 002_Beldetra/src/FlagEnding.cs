/*
 * Fires the "Hoist" trigger on this object's Animator when EndingSceneSignals.HoistFlag is
 * dispatched.
 */
using Assets.Beldetra.IoC;
using Beldetra.Dialog;
using UnityEngine;
using strange.extensions.mediation.impl;
using Calratec.InputManager;

public class FlagEnding : View {
	
	private Animator _animator;

	[Inject]
	public EndingSceneSignals EndingSignals { get; set; }

	[PostConstruct]
	public void OnConstruct() {
		EndingSignals.HoistFlag.AddListener(Hoist);
		// GetComponent searches only this GameObject, so the Animator must sit on the same object.
		_animator = GetComponent<Animator>();
	}

	protected override void OnDestroy() {
		base.OnDestroy();
		EndingSignals.HoistFlag.RemoveListener(Hoist);
	}

	void Hoist() {
		_animator.SetTrigger("Hoist");
	}
}
