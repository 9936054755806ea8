/*
 * Activates particle objects A and B when FireIntensifiesA and FireIntensifiesB fire, and
 * deactivates its own GameObject when FrenchShipExplode fires. Listeners are added after injection
 * and removed in OnDestroy.
 */
using UnityEngine;
using System;
using strange.extensions.mediation.impl;
using Calratec.DialogueTrees;

public class FireParticleEffect : View {
	public GameObject ParticlesA;
	public GameObject ParticlesB;
	
	[Inject]
	public DialogueSignalNodeSignals DialogueSignals { get; set; }
	
	[PostConstruct]
	public void OnConstruct() {
		DialogueSignals.FireIntensifiesA.AddListener(StartParticleEffectA);
		DialogueSignals.FireIntensifiesB.AddListener(StartParticleEffectB);
		DialogueSignals.FrenchShipExplode.AddListener(FrenchShipExplode);
	}

	protected override void OnDestroy() {
		base.OnDestroy();
		DialogueSignals.FireIntensifiesA.RemoveListener(StartParticleEffectA);
		DialogueSignals.FireIntensifiesB.RemoveListener(StartParticleEffectB);
		DialogueSignals.FrenchShipExplode.RemoveListener(FrenchShipExplode);
	}

	void StartParticleEffectA(Action callback) {
		ParticlesA.SetActive(true);
	}

	void StartParticleEffectB(Action callback) {
		ParticlesB.SetActive(true);
	}

	private void FrenchShipExplode(Action obj) {
		// SetActive(false) does not call OnDestroy, so the three listeners stay attached while the
		// object is inactive.
		this.gameObject.SetActive(false);
	}
}
