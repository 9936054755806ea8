/*
 * Animates a prompt button's scale. SetTarget snapshots the current scale and starts a 0.08-second
 * lerp, Update applies it each frame, and when it completes the stored callback picks the
 * follow-up target. After SetNext the button settles at normal size; Press on such a button pops
 * it to pressed scale and then lets it shrink to the unset scale. Awake must run first, since
 * SetTarget reads the cached RectTransform.
 */
using System;
using UnityEngine;

public class BikePromptButton : MonoBehaviour
{

	public AnimationCurve Expo;
	public AnimationCurve SCurve;

	private Action _onLerpFinised = delegate() {
	};

	private Vector3 _lerpSource = new Vector3(1f, 1f, 1f);
	private Vector3 _target = new Vector3(1f, 1f, 1f);

	private Vector3 _normalScale = new Vector3(1f, 1f, 1f);
	private Vector3 _unsetScale = new Vector3(0.7f, 0.7f, 1f);
	private Vector3 _pressedScale = new Vector3(1.2f, 1.2f, 1f);

	FloatLerp CurrentLerp = new FloatLerp(1f, 1f, 0.0f);
    const float LerpTime = 0.08f;

    private bool _isNext;

	private RectTransform _rectTransform;

	public bool Press() {
		if(_isNext) {
			SetTarget(_pressedScale, Expo);
			UnsetNext();

			return true;
		}

		SetTarget(_normalScale, Expo);

		return false;
	}

	public void SetNext() {
		_onLerpFinised = delegate() {
			SetTarget(_normalScale, SCurve);
		};

		_isNext = true;
	}

	public void UnsetNext() {
		_onLerpFinised = delegate() {
			SetTarget(_unsetScale, SCurve);
		};

		_isNext = false;
	}

	public void Reset() {
		this.CurrentLerp = new FloatLerp(1.0f, 1.0f, 0.0f);
	}

	private void SetTarget(Vector3 target, AnimationCurve curve) {
		_lerpSource = _rectTransform.localScale;
		_target = target;

		this.CurrentLerp = new FloatLerp(0.0f, 1.0f, LerpTime, curve);
	}

	void Awake()
	{
		this._rectTransform = GetComponent<RectTransform>();
	}

	void Update ()
	{
		// The callback runs each time a lerp completes. Because it stays set, it keeps restarting
		// a lerp toward the same settle scale, which holds the button still.
		float t = this.CurrentLerp.GetValue(Time.deltaTime);

		if (t < 1.0) {
			this._rectTransform.localScale = Vector3.Lerp (_lerpSource, _target, t);
		} else {
			this._rectTransform.localScale = _target;
			this._onLerpFinised.Invoke ();
			return;
		}
    }

}
