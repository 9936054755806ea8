/*
 * Ramps the fire sound volume linearly. Each dialogue handler sets a start volume, a target volume
 * and a duration, and resets _time. Update then lerps toward the target every frame and applies
 * the result with SetVolumeLive. AntoineEnter starts playback at a low volume, FireIntensifiesA
 * swells it over 20 seconds, and FrenchShipExplode fades it to 0 in 0.2 seconds.
 */
using System;
using strange.extensions.signal.impl;
using UnityEngine;
using Assets.Beldetra.IoC;
using strange.extensions.mediation.impl;
using Calratec.DialogueTrees;


public class FireSfx : SFXView {
	[Inject]
	public DialogueSignalNodeSignals DialogueSignals { get; set; }

	private float _initalVolume;
	private float _targetVolume;
	private float _currentVolume;
	/// <summary>
	/// _time and _lerpTime both start at 1, so until a handler resets _time, Update takes the else
	/// branch and holds the volume at _targetVolume, which is 0.
	/// </summary>
	private float _time = 1;
	private float _lerpTime = 1;

	[PostConstruct(2)]
	public void OnConstructFireSFX() {
		DialogueSignals.AntoineEnter.AddListener(IncreaseVolumeA);
		DialogueSignals.FireIntensifiesA.AddListener(IncreaseVolumeB);
		DialogueSignals.FrenchShipExplode.AddListener(FrenchShipExplode);
	}

	protected override void OnDestroy() {
		base.OnDestroy();
		DialogueSignals.AntoineEnter.RemoveListener(IncreaseVolumeA);
		DialogueSignals.FireIntensifiesA.RemoveListener(IncreaseVolumeB);
		DialogueSignals.FrenchShipExplode.RemoveListener(FrenchShipExplode);
	}

	void Update() {
		if (_time < _lerpTime) {
			_time += UnityEngine.Time.deltaTime;
			// Example: after IncreaseVolumeA, _lerpTime is 2. At _time 0.5 the ratio is 0.25,
			// giving 0 + 0.25 × 0.2 = 0.05. Mathf.Lerp clamps ratios above 1 on the last step.
			var _lerp = _time / _lerpTime;
			_currentVolume = Mathf.Lerp(_initalVolume, _targetVolume, _lerp);
			SetVolumeLive(_currentVolume);
		} else {
			SetVolumeLive(_targetVolume);
		}
	}

	void FrenchShipExplode(Action obj) {
		_time = 0;
		// Starting from _currentVolume continues from wherever the previous ramp had reached, so
		// the volume does not jump.
		_initalVolume = _currentVolume;
		_targetVolume = 0;
		_lerpTime = .2f;
	}

	void IncreaseVolumeB(System.Action obj) {
		_time = 0;
		_initalVolume = _currentVolume;
		_targetVolume = 1;
		_lerpTime = 20;
	}

	void IncreaseVolumeA(Action obj) {
		_currentVolume = 0;
		_time = 0;
		_initalVolume = 0;
		_targetVolume = .2f;
		_lerpTime = 2;
		// Only this handler calls Play. The other two only retarget the volume of a sound that is
		// already playing.
		Play();
	}
}
