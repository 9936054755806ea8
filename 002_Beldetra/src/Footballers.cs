/*
 * A table-football figure that stays upright and at its starting height until a heel crushes it.
 * FixedUpdate pins the rigidbody to the starting height and, while the figure is unbroken and
 * tilted under 100 degrees, rotates it back toward upright. A Heel-tagged trigger contact
 * accumulates time while the heel keeps closing in; past 0.03 seconds, Break disables physics,
 * picks a random fall pose, plays a sound and reports the crush achievement. Update then blends
 * the base and body to that pose over 0.05 seconds.
 */
using Beldetra.Achievements;
using UnityEngine;

public class Footballers : strange.extensions.mediation.impl.View
{
	public Transform body;

	private Rigidbody _rigidbody;
	private Collider _collider;

	[Inject]
	public IAchievementManager AchievementManager { get; set; }

	private bool _broken;

	#region ..Lock to Height

	private float yPosition;

	#endregion

	#region ..Break animation

	private Quaternion _initalBaseBreakRotation;
	private Quaternion _targetBaseBreakRotation;

	private Quaternion _initalBodyRotation;
	private Quaternion _targetBodyRotation;

	private float _time;
	private const float MaxTime = 0.05f;

	#endregion

	#region ..Break detection

	private SFXView _sfx;

	private float _lastHeightDiff;
	private float _breakCount;

	#endregion

	private void Start()
	{
		_rigidbody = GetComponent<Rigidbody>();
		_collider = GetComponent<Collider>();

		// The starting height is reimposed on every physics step.
		yPosition = transform.position.y;

		_sfx = GetComponent<SFXView>();
	}

	private void OnTriggerEnter(Collider col)
	{
		if (!_broken && col.tag.Equals("Heel"))
		{
			// Negative infinity makes the first stay step count as not descending, so the count
			// starts from zero.
			_lastHeightDiff = float.NegativeInfinity;
			_breakCount = 0;
		}
	}

	private void OnTriggerStay(Collider col)
	{
		if (!_broken && col.tag.Equals("Heel"))
		{
			// The heel's height above the figure; a shrinking value means the heel is pressing
			// down.
			var hitDif = col.transform.position.y - _rigidbody.position.y;

			if (hitDif < _lastHeightDiff)
			{
				// Only consecutive descending steps add up. With 0.02 s steps, two in a row give
				// 0.04 > 0.03 and break the figure, while one gives 0.02 and does not.
				_breakCount += Time.fixedDeltaTime;
			}
			else
			{
				_breakCount = 0;
			}

			if (_breakCount > 0.03f)
			{
				Break();
			}

			_lastHeightDiff = hitDif;
		}
	}

	private void FixedUpdate()
	{
		var dest = Quaternion.Euler(0, _rigidbody.rotation.eulerAngles.y, 0);
		var rotAngle = Quaternion.Angle(_rigidbody.rotation, dest);

		// A figure tilted 100 degrees or more is left lying. Below that, the correction speeds up
		// with tilt: 20 degrees gives 30 + 40 = 70 degrees per second.
		if (!_broken && rotAngle < 100)
		{
			var newRotation = Quaternion.RotateTowards(_rigidbody.rotation, dest, (30 + rotAngle * 2) * Time.fixedDeltaTime);
			_rigidbody.MoveRotation(newRotation);
		}

		// Runs even after breaking, so the height stays fixed.
		_rigidbody.MovePosition(new Vector3(_rigidbody.position.x, yPosition, _rigidbody.position.z));
	}

	private void Update()
	{
		if (_broken)
		{
			_time += Time.deltaTime;

			var progress = _time / MaxTime;

			// Once 0.05 s have passed, the target rotations are assigned directly so the final
			// pose is exact.
			if (progress < 1)
			{
				transform.rotation = Quaternion.Lerp(_initalBaseBreakRotation, _targetBaseBreakRotation, progress);
				body.rotation = Quaternion.Lerp(_initalBodyRotation, _targetBodyRotation, progress);
			}
			else
			{
				transform.rotation = _targetBaseBreakRotation;
				body.rotation = _targetBodyRotation;
			}
		}
	}

	private void Break()
	{
		_broken = true;

		_initalBaseBreakRotation = _rigidbody.rotation;
		// Keeps only the yaw, so the base ends up standing level.
		_targetBaseBreakRotation = Quaternion.Euler(0, _rigidbody.rotation.eulerAngles.y, 0);

		_initalBodyRotation = body.rotation;

		// The integer Random.Range excludes its maximum, so xState is 0 to 3. Each value picks a
		// fall of 70 to 110 degrees about positive x, negative x, positive z or negative z, with
		// ±15 degrees of jitter on the other axes.
		var xState = Random.Range(0, 4);

		if (xState == 0)
		{
			_targetBodyRotation = Quaternion.Euler(new Vector3(Random.Range(70f, 110f), Random.Range(-15f, 15f), Random.Range(-15f, 15f)));
		}
		else if (xState == 1)
		{
			_targetBodyRotation = Quaternion.Euler(new Vector3(Random.Range(-70f, -110f), Random.Range(-15f, 15f), Random.Range(-15f, 15f)));
		}
		else if (xState == 2)
		{
			_targetBodyRotation = Quaternion.Euler(new Vector3(Random.Range(-15f, 15f), Random.Range(-15f, 15f), Random.Range(70f, 110f)));
		}
		else
		{
			_targetBodyRotation = Quaternion.Euler(new Vector3(Random.Range(-15f, 15f), Random.Range(-15f, 15f), Random.Range(-70f, -110f)));
		}

		// With the collider off and the body kinematic, physics stops pushing the fallen figure;
		// _broken already blocks a second Break.
		_collider.enabled = false;
		_rigidbody.isKinematic = true;

		_sfx.Play();
		
		AchievementManager.CrushSubbeteoPlayer();
	}
}
