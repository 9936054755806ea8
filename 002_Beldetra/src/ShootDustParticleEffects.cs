/*
 * Shows dust for shots from the too-close and rock handlers, enabling a random effect not yet used
 * since the last Reset. StartShooting triggers Reset, which clears the used list.
 */
using System.Collections.Generic;
using Calratec.Scripts;
using strange.extensions.mediation.impl;
using UnityEngine;

public class ShootDustParticleEffects : View
{
	public List<ParticleEffectEnabler> ParticleEffects = new List<ParticleEffectEnabler>();
	private readonly List<int> _shotPositionsUsed = new List<int>();

	[Inject]
	public AntoineItem Antoine { get; set; }

	[PostConstruct]
	public void OnConstruct()
	{
		Antoine.ShootTooCloseAE.ShootSignal.AddListener(Shoot);
		Antoine.ShootTooCloseAE.StartShooting.AddListener(Reset);
		Antoine.ShootRockAE.ShootSignal.AddListener(Shoot);
		Antoine.ShootRockAE.StartShooting.AddListener(Reset);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		if (Antoine.ShootTooCloseAE != null)
		{
			Antoine.ShootTooCloseAE.ShootSignal.RemoveListener(Shoot);
			Antoine.ShootTooCloseAE.StartShooting.RemoveListener(Reset);
			Antoine.ShootRockAE.ShootSignal.RemoveListener(Shoot);
			Antoine.ShootRockAE.StartShooting.RemoveListener(Reset);
		}
	}

	public void Shoot()
	{
		// Once every position is used, further shots show no dust. This also keeps the retry loop
		// below from spinning forever.
		if (_shotPositionsUsed.Count >= ParticleEffects.Count)
		{
			return;
		}

		// The int overload excludes the upper bound, so indices run from 0 to Count-1.
		int random = Random.Range(0, ParticleEffects.Count);
		while (_shotPositionsUsed.Contains(random))
		{
			random = Random.Range(0, ParticleEffects.Count);
		}
		_shotPositionsUsed.Add(random);
		ParticleEffects[random].Enable();

	}

	public void Reset()
	{
		_shotPositionsUsed.Clear();
	}

}
