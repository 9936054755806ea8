/*
 * Turns on two particle GameObjects when the dialogue signals FireIntensifiesC or FireIntensifiesD
 * fire. Listeners are added after injection and removed in OnDestroy.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using Calratec.DialogueTrees;

public class ExplodeParticleEffects : View {
	public GameObject ParticlesC;
	public GameObject ParticlesD;
	
	[Inject]
	public DialogueSignalNodeSignals DialogueSignals { get; set; }
	
	[PostConstruct]
	public void OnConstruct() {
		DialogueSignals.FireIntensifiesC.AddListener(StartParticleEffectC);
		DialogueSignals.FireIntensifiesD.AddListener(StartParticleEffectD);
	}

	protected override void OnDestroy() {
		base.OnDestroy();
		DialogueSignals.FireIntensifiesC.RemoveListener(StartParticleEffectC);
		DialogueSignals.FireIntensifiesD.RemoveListener(StartParticleEffectD);
	}

	/// <summary>
	/// The dialogue callback is not invoked here, unlike in FrenchShip.Explode.
	/// </summary>
	void StartParticleEffectC(System.Action callback) {
		ParticlesC.SetActive(true);
	}

	void StartParticleEffectD(System.Action callback) {
		ParticlesD.SetActive(true);
	}
}
