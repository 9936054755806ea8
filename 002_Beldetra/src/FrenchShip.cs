/*
 * On FrenchShipExplode, fires the "Explode" trigger on the assigned Animator, then invokes the
 * dialogue callback if one was given.
 */
using System;
using UnityEngine;
using Calratec.DialogueTrees;
using strange.extensions.mediation.impl;

public class FrenchShip : View {
	[Inject]
	public DialogueSignalNodeSignals DialogueSignals { get; set; }

	public Animator _animator;
	private bool _salute;

	[PostConstruct]
	public void OnConstruct() {
		DialogueSignals.FrenchShipExplode.AddListener(Explode);
	}

	protected override void OnDestroy() {
		base.OnDestroy();
		DialogueSignals.FrenchShipExplode.RemoveListener(Explode);
	}

	private void Explode(Action callback) {
		_animator.SetTrigger("Explode");
		// The callback runs right after the trigger is set, not when the animation ends.
		if (callback != null) callback();
	}
}
