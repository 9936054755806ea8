/*
 * Turns the point-of-view camera when the iPod comes out, easing along LookAtCurve over 0.8
 * seconds, while a depth-of-field target smoothly follows the current look target. Construction
 * saves the scene rotation as Default, then faces AledLookAt. AnthemFound disables the whole
 * object.
 */
using Calratec;
using strange.extensions.mediation.impl;
using UnityEngine;

public class PovCameraLookat : View
{
	public AnimationCurve LookAtCurve;

	public Transform AledLookAt;
	public Transform IpodLookAt;

	private Quaternion Default;

	private Quaternion _initalRotation;
	private Quaternion _targetRotation;

	private Transform _target;
	private float _time;

	private float _lookTime = 0.8f;

	[Inject]
	public EndingSceneSignals EndingSignals { get; set; }

	public Transform DoFTarget;

	[PostConstruct]
	public void OnConstruct()
	{
		Default = transform.rotation;
		transform.LookAt(AledLookAt);
		_initalRotation = transform.rotation;
		_targetRotation = transform.rotation;
		// The initial and target rotations are equal here, so nothing turns until LookAtIpod
		// resets _time.
		_time = _lookTime;

		_target = AledLookAt;
		DoFTarget.position = _target.position;

		EndingSignals.TakeOutIpod.AddListener(LookAtIpod);
		EndingSignals.AnthemFound.AddListener(OnMinigameFinished);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();

		EndingSignals.TakeOutIpod.RemoveListener(LookAtIpod);
		EndingSignals.AnthemFound.RemoveListener(OnMinigameFinished);
	}

	private void LookAtIpod()
	{
		_time = 0f;
		_initalRotation = transform.rotation;
		// The target is the rotation saved before facing AledLookAt, not one aimed at IpodLookAt;
		// IpodLookAt only steers the focus target.
		_targetRotation = Default;
		_target = IpodLookAt;
	}

	private void OnMinigameFinished()
	{
		gameObject.SetActive(false);
	}

	private Vector3 _DoFVel = Vector3.zero;

	void Update()
	{
		var lookRate = LookAtCurve.Evaluate(_time / _lookTime);

		// Time advances only while the curve is below 1; once the curve reaches 1, the rotation is
		// set exactly to the target.
		if (lookRate < 1.0f)
		{
			_time += Time.deltaTime;
			transform.rotation = Quaternion.Lerp(_initalRotation, _targetRotation, lookRate);
		}
		else
		{
			transform.rotation = _targetRotation;
		}

		// The 0.3 second smoothing makes focus glide between targets instead of jumping.
		DoFTarget.position = Vector3.SmoothDamp(DoFTarget.position, _target.position, ref _DoFVel, 0.3f);
	}
}
