/*
 * Runs a scratch-wheel music minigame. Circular motion from either stick, the virtual joystick, or
 * the fast-forward and rewind signals becomes an input value that sets the audio pitch and, past a
 * threshold, jumps playback within and across tracks. OnMove accumulates the signed angle between
 * successive stick directions into _inputMovement, and Update decays and applies it through
 * UpdateIpod. Track changes and progress go out through the injected signals. Reaching the anthem
 * track at normal speed inside its cutoff window stops the game and plays the end dialogue.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Calratec;
using Calratec.Scripts;
using Calratec.DialogueTrees;
using Calratec.InputManager;
using strange.extensions.mediation.impl;
using UnityEngine;

public class IpodPlaylist : PauseableView, IIpod
{
	public AudioSource _audioSource;
	public int NationalAntemTrackNumber;
	public float NationalAnthemCutoffTime;
	public AudioClip EndAudio;
	private int _currentTrack;
	public DTOwner EndDialogue;
	public Transform RightFingerPosition;
	/// <summary>
	/// Radius of the finger marker, captured at construction so OnMove can keep the finger on a
	/// circle of that size.
	/// </summary>
	private float _rightFingerDistance;
	[Range(1f, 3f)]
	public float MaxPitch;
	[Range(1f, 10f)]
	public float SkipRate;
	[Range(1f, 10f)]
	public float SkipThreshold;
	private bool _started;
	/// <summary>
	/// Previous stick direction. Zero means nothing is held, so the next movement starts fresh
	/// without adding an angle.
	/// </summary>
	private Vector2 _lastDirection;

	public List<IpodTrack> Tracks = new List<IpodTrack>();

	private float _inputMovement;
	private float _lastInputMovement;
	private float playbackSpeed;
	private float _inputChangeVelocity;

	/// <summary>
	/// Only the most recently used hand drives the wheel, so a resting stick on the other side does
	/// not interfere.
	/// </summary>
	private Hand _lastUsedHand = Hand.Right;

	enum Hand
	{
		Left, Right
	}

	[Inject]
	public EndingSceneSignals InputSignals { get; set; }

	public bool IsSkipping { get; set; }

	[PostConstruct]
	public void OnConstruct()
	{
		IsSkipping = false;
		InputSignals.Start.AddListener(OnMinigameStart);
		InputSignals.AuxilliaryMove.OnStay.AddListener(OnRightMove);
		InputSignals.Move.OnStay.AddListener(OnLeftMove);
        InputSignals.VirtualJoystickMovement.OnStay.AddListener(OnVSMove);
        InputSignals.FastForward.AddListener(FastForward);
		InputSignals.Rewind.AddListener(Rewind);
		InputSignals.SaluteEnd.AddListener(SaluteEnd);
		_rightFingerDistance = RightFingerPosition.localPosition.magnitude;
		_currentTrack = 0;
		// Loads the first clip without playing it, because playback waits for the Start signal.
		// Tracks must not be empty.
		_audioSource.clip = Tracks[_currentTrack].Clip;
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();

		InputSignals.Start.RemoveListener(OnMinigameStart);
		InputSignals.AuxilliaryMove.OnStay.RemoveListener(OnRightMove);
		InputSignals.Move.OnStay.RemoveListener(OnLeftMove);
        InputSignals.VirtualJoystickMovement.OnStay.RemoveListener(OnVSMove);
        InputSignals.FastForward.RemoveListener(FastForward);
		InputSignals.Rewind.RemoveListener(Rewind);
		InputSignals.SaluteEnd.RemoveListener(SaluteEnd);
	}

	private void OnMinigameStart()
	{
		_started = true;
		_audioSource.Play();
	}

	private void OnLeftMove(ITwoAxisControl control)
	{
		// 0.3 is the deadzone: a stick claims control only when pushed beyond it, but the current
		// hand's small inputs still reach OnMove so it can clear _lastDirection.
		if (control.Value.magnitude > 0.3f)
		{
			_lastUsedHand = Hand.Left;
		}
		if (_lastUsedHand == Hand.Left)
		{
			OnMove(control);
		}
	}

	private void OnRightMove(ITwoAxisControl control)
	{
		if (control.Value.magnitude > 0.3f)
		{
			_lastUsedHand = Hand.Right;
		}
		if (_lastUsedHand == Hand.Right)
		{
			OnMove(control);
		}
	}

    /// <summary>
    /// The virtual joystick shares the Left slot with the left stick.
    /// </summary>
    private void OnVSMove(ITwoAxisControl control)
    {
        if (control.Value.magnitude > 0.3f)
        {
            _lastUsedHand = Hand.Left;
        }
        if (_lastUsedHand == Hand.Left)
        {
            OnMove(control);
        }
    }

    private void FastForward()
	{
		// Simulates the stick turning clockwise at 720 degrees per second from the last direction;
		// Rewind turns the other way, faster, at 900 degrees per second.
		var c = RotateVector(_lastDirection, -720f * Time.deltaTime);
		OnMove(new VirtualTwoAxisControl(c));
	}

	private void Rewind()
	{
		var c = RotateVector(_lastDirection, 900f * Time.deltaTime);
		OnMove(new VirtualTwoAxisControl(c));
	}

	private Vector2 RotateVector(Vector2 v, float theta)
	{
		Vector2 c = new Vector2(v.x, v.y);
		// With no direction held, the rotation starts from up so it has a vector to turn.
		if (c.magnitude < 0.3f) c = Vector2.up;
		c.Normalize();

		var sin = Mathf.Sin(theta * Mathf.Deg2Rad);
		var cos = Mathf.Cos(theta * Mathf.Deg2Rad);

		var tx = c.x;
		var ty = c.y;
		// Standard 2D rotation by theta degrees, counterclockwise for positive theta.
		c.x = (cos * tx) - (sin * ty);
		c.y = (sin * tx) + (cos * ty);
		return c;
	}

	private void OnMove(ITwoAxisControl control)
	{
		if (!_started || paused) return;

		Vector2 move = control.Value;
		if (move.magnitude > 0.3f)
		{
			if (_lastDirection.magnitude > 0.3f)
			{
				// Example: last direction up (0,1) and new direction right (1,0) give an angle of
				// 90, and the cross z is 1, so the value stays positive. Clockwise turns therefore
				// push speed up and counterclockwise turns push it negative; with SkipRate 5 this
				// step adds 45.
				float dAngle = Vector2.Angle(move, _lastDirection);

				if (Vector3.Cross(move, _lastDirection).z < 0) dAngle *= -1;


				_inputMovement += dAngle * (SkipRate/10f);
			}
			RightFingerPosition.localPosition = new Vector3(move.x, move.y, 0f).normalized * _rightFingerDistance;
			_lastDirection = move;
		}
		else
		{
			_lastDirection = Vector2.zero;
		}
	}

	private void Update()
	{

		if (!_started || paused) return;

		UpdateIpod();

		// playbackSpeed is exactly 1 only when UpdateIpod fell back to normal speed, so the anthem
		// is found only while the wheel is not scrubbing.
		if (playbackSpeed == 1 && _currentTrack == NationalAntemTrackNumber)
		{
			//check if we have hit the anthem
			if (_audioSource.time > 1f && _audioSource.time < NationalAnthemCutoffTime)
			{
				// Playback past 3 seconds is pulled back to 1 second. Clearing _started stops
				// Update and OnMove from handling any further input.
				if (_audioSource.time > 3f)
				{
					_audioSource.time = 1f;
				}
				_started = false;
				InputSignals.AnthemFound.Dispatch();
                EndDialogue.Play();
				
			}
		}
	}

	private void UpdateIpod()
	{
		// Decays the accumulated turn toward zero with a 0.05 second smoothing time, so a spin
		// fades quickly once input stops.
		_inputMovement = Mathf.SmoothDamp(_inputMovement, 0f, ref _inputChangeVelocity, 0.05f);
		IsSkipping = Mathf.Abs(_inputMovement) > 0.5f;
		var noclick = _inputMovement;
		// Values between -1 and 1 snap to normal speed, and speed is 1 whenever no direction is
		// held, so slow turns never slow the music. Example: input 0.6 gives 1; input 2.5 with
		// MaxPitch 2 gives pitch 2.
		if (_lastDirection.magnitude > 0.3f)
		{
			if (noclick < 1f && noclick > -1f)
			{
				noclick = 1f;
			}
		}
		else
		{
			noclick = 1f;
		}
		playbackSpeed = Mathf.Clamp(noclick, -MaxPitch, MaxPitch);
		// Collects the requested speed the pitch clamp cannot play, in seconds of track time; in
		// the example above, 0.5 per second beyond pitch 2.
		extra += (noclick - playbackSpeed) * Time.deltaTime;

		var trackPosition = (_audioSource.time + extra);
		// Rewinding past the start wraps to the previous track (the first wraps to the last),
		// placed at clip length plus the negative position minus SkipThreshold. Example: -0.5 with
		// a 180 s clip and SkipThreshold 2 lands at 177.5.
		if (trackPosition < 0f)
		{
			var prevTrack = _currentTrack - 1;
			if (prevTrack < 0)
			{
				prevTrack = Tracks.Count-1;
			}
			_audioSource.time = 0f;
			SetTrack(prevTrack);

			trackPosition += Tracks[_currentTrack].Clip.length;
			trackPosition -= SkipThreshold;
			extra = 0f;

			_audioSource.time = trackPosition;
			_audioSource.Play();
		}
		else
		{
			// Adding a negative extra back leaves the raw clip time, so a rewind overshoot cannot
			// trigger the end jump. Within 0.1 s of the clip end, playback moves to the next
			// track, and the modulo wraps the last track back to the first.
			var e = trackPosition;
			if (extra < 0) e -= extra;

			if (e >= _audioSource.clip.length - 0.1f)
			{
				trackPosition = 0f;
				extra = 0f;
				_audioSource.time = 0f;
				SetTrack((_currentTrack+1)%Tracks.Count);
			}
		}

		// Once the unplayed overshoot exceeds SkipThreshold seconds, playback jumps to the
		// combined position, so large skips happen in steps.
		if (Mathf.Abs(extra) > SkipThreshold)
		{
			_audioSource.time = trackPosition;
			extra = 0f;
		}

		_audioSource.pitch = playbackSpeed;

		// Fraction of the current clip played, which IpodScreen uses to scale its bar.
		var progress = trackPosition / _audioSource.clip.length;
		InputSignals.UpdateTrackPosition.Dispatch(progress);
	}

	private void SaluteEnd()
	{
		_audioSource.time = 0f;
		_audioSource.pitch = 1f;
		_audioSource.clip = EndAudio;
		_audioSource.Play();
	}

	/// <summary>
	/// Over two seconds, raises the input by 3 per second while driving UpdateIpod each frame, then
	/// starts the ending clip from its beginning.
	/// </summary>
	private IEnumerator OnSaluteEnd()
	{
		var time = 0f;
		while (time < 2)
		{
			time += Time.deltaTime;
			_inputMovement += Time.deltaTime*3;
			UpdateIpod();
			yield return null;
		}
		_audioSource.time = 0f;
		_audioSource.clip = EndAudio;
		_audioSource.Play();
	}

	/// <summary>
	/// Resetting extra keeps the old track's overshoot from carrying over; NewTrack lets the screen
	/// show the new track's details.
	/// </summary>
	private void SetTrack(int trackNumber)
	{
		_currentTrack = trackNumber;
		_audioSource.clip = Tracks[_currentTrack].Clip;
		_audioSource.Play();
		InputSignals.NewTrack.Dispatch(Tracks[_currentTrack]);
		extra = 0f;
	}

	private float extra;

	/// <summary>
	/// The audio pauses with the view; OnMove and Update also check paused, so input stops too.
	/// </summary>
	public override void OnPause()
	{
		base.OnPause();
		_audioSource.Pause();
	}
	public override void OnResume()
	{
		base.OnResume();
		_audioSource.UnPause();
	}
}
