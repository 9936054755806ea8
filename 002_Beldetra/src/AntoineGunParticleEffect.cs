/*
 * Animates Antoine's gun whenever one of his three shooting animation handlers signals a shot.
 * Shoot fires the particles, raises smoke emission, starts a slide recoil and ejects a pooled
 * shell casing. Reset is hooked to each StartShooting signal; it hides the used casings and
 * returns them to the pool. Update moves the slide in two phases of _gunlerpFinalTime each: eased
 * back to the recoil target, then eased forward to rest. Listeners are added in OnConstruct and
 * removed in OnDestroy.
 */
using System.Collections.Generic;
using Calratec.Scripts;
using strange.extensions.mediation.impl;
using UnityEngine;

public class AntoineGunParticleEffect : View
{
	public Transform GunSlider;
	public ParticleEffectEnabler ParticleEffect;
	public ParticleSystem WispySmoke;

	private readonly float _gunlerpFinalTime = 0.1f;

	[Inject]
	public AntoineItem Antoine { get; set; }

	public AnimationCurve EaseIn;
	public AnimationCurve EaseOut;
	public Transform CaseingSpawnPoint;
	public List<Rigidbody> BulletCaseings = new List<Rigidbody>();
	private readonly List<Rigidbody> BulletCaseingsUsed = new List<Rigidbody>();

	private Vector3 _gunStartPosition ;
	private Vector3 _gunShootTarget ;
	private bool _fireing;

	private Vector3 _gunLerpTarget;
	private Vector3 _gunLerpInitalPos;
	private float _gunLerpCurrentTime;

	[PostConstruct]
	public void OnConstruct()
	{
		Antoine.ShootTooCloseAE.ShootSignal.AddListener(Shoot);
		Antoine.ShootTooCloseAE.StartShooting.AddListener(Reset);

		Antoine.ShootCheeseAE.ShootSignal.AddListener(Shoot);
		Antoine.ShootCheeseAE.StartShooting.AddListener(Reset);

		Antoine.ShootRockAE.FirstShotSignal.AddListener(Shoot);
		Antoine.ShootRockAE.ShootSignal.AddListener(Shoot);
		Antoine.ShootRockAE.StartShooting.AddListener(Reset);

		_gunStartPosition = GunSlider.localPosition;
		// The recoil target sits 0.09 units behind the rest position along local z.
		_gunShootTarget = GunSlider.localPosition - new Vector3(0,0,0.09f);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		if (Antoine.ShootTooCloseAE != null)
		{
			Antoine.ShootTooCloseAE.ShootSignal.RemoveListener(Shoot);
			Antoine.ShootTooCloseAE.StartShooting.RemoveListener(Reset);

			Antoine.ShootCheeseAE.ShootSignal.RemoveListener(Shoot);
			Antoine.ShootCheeseAE.StartShooting.RemoveListener(Reset);

			Antoine.ShootRockAE.FirstShotSignal.RemoveListener(Shoot);
			Antoine.ShootRockAE.ShootSignal.RemoveListener(Shoot);
			Antoine.ShootRockAE.StartShooting.RemoveListener(Reset);
		}
	}

	public void Reset()
	{
		foreach (var r  in BulletCaseingsUsed)
		{
			BulletCaseings.Add(r);
			r.gameObject.SetActive(false);
		}
		BulletCaseingsUsed.Clear();
	}
	public void Shoot()
	{
		ParticleEffect.Enable();
		WispySmoke.emissionRate = 120;

		_fireing = true;
		_gunLerpTarget = _gunShootTarget;
		_gunLerpInitalPos = GunSlider.localPosition;
		_gunLerpCurrentTime = 0;

		// Takes the first pooled casing. The pool needs one casing for every shot fired between
		// Resets, because indexing an empty list throws.
		Rigidbody r = BulletCaseings[0];
		BulletCaseings.Remove(r);
		BulletCaseingsUsed.Add(r);
		r.transform.position = CaseingSpawnPoint.position;
		r.gameObject.SetActive(true);

		Vector3 deviation = new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f));
		// Pushes the casing along the spawn point's forward direction, jittered by up to 0.1 per
		// axis. The integer force runs from 200 to 279, because the int overload excludes its
		// upper bound.
		r.AddForce((CaseingSpawnPoint.forward + deviation) * Random.Range(200, 280));
	}

	private void Update()
	{
		// Smoke decays by 50 per second, so a shot's emission of 120 fades to zero in 2.4 seconds.
		WispySmoke.emissionRate = Mathf.Max(WispySmoke.emissionRate - Time.deltaTime * 50, 0);
		_gunLerpCurrentTime += Time.deltaTime;
		float perc = _gunLerpCurrentTime / _gunlerpFinalTime;
		// perc runs from 0 to 1 over 0.1 seconds. For example, after 0.05 seconds it is 0.5, and
		// that value goes through the ease curve.
		if (perc < 1)
		{
			if (_fireing)
			{
				GunSlider.localPosition = Vector3.Lerp(_gunLerpInitalPos, _gunLerpTarget, EaseOut.Evaluate(perc));
			}
			else
			{
				GunSlider.localPosition = Vector3.Lerp(_gunLerpInitalPos, _gunLerpTarget, EaseIn.Evaluate(perc));
			}

		}
		else
		{
			// When the recoil phase ends, a return phase starts from the current position back to
			// rest. After that phase ends, the slide is pinned at rest every frame.
			if (_fireing)
			{
				_fireing = false;
				_gunLerpInitalPos = GunSlider.localPosition;
				_gunLerpTarget = _gunStartPosition;
				_gunLerpCurrentTime = 0;
			}
			else
			{
				GunSlider.localPosition = _gunStartPosition;
			}
		}
	}
}
