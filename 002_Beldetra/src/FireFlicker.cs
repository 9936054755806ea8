/*
 * Makes a light flicker by easing its intensity toward a random target with SmoothDamp, and
 * choosing a new random target and easing time once the intensity is within Cutoff of it.
 */
using UnityEngine;

public class FireFlicker : MonoBehaviour {
	public Light _light;

	[Range(1, 6)]
	public float MinIntensity = .1f;
	[Range(4, 8)]
	public float MaxIntensity = 2f;

	[Range(0, .1f)]
	public float MinTime = .1f;
	[Range(.1f, 1)]
	public float MaxTime = .5f;

	[Range(.01f, .2f)]
	public float Cutoff = .1f;

	private float _targetIntensity;

	private float _velocity;
	private float _smoothTime;
	
	void Start () {
		// The target starts at the current intensity, so on the first Update the gap is 0, which
		// is below Cutoff, and a random target is chosen at once.
		_targetIntensity = _light.intensity;
	}
	
	// Update is called once per frame
	void Update () {
		_light.intensity = Mathf.SmoothDamp(_light.intensity, _targetIntensity, ref _velocity, _smoothTime);

		// Example: with Cutoff 0.1 and a target of 1.5, a new target is chosen once the intensity
		// passes 1.4 on its way up.
		if (Mathf.Abs(_light.intensity - _targetIntensity) < Cutoff) ResetTarget();
	}

	private void ResetTarget() {
		_targetIntensity = Random.Range(MinIntensity, MaxIntensity);

		_smoothTime = Random.Range(MinTime, MaxTime);
	}
}
