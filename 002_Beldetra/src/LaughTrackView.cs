/*
 * Plays a random laughter clip when the laugh-track signal fires, then calls the supplied callback
 * once the clip ends or is skipped. For voices other than American, the callback runs at once
 * without sound. Update watches for the end only while not paused, because a paused source does
 * not report playing.
 */
using Calratec.Dialog;
using Calratec.Scripts;
using Beldetra.Options;
using System;
using System.Collections.Generic;
using UnityEngine;

public class LaughTrackView : PauseableView
{
	[Inject]
	public LaughTrackSignal PlayLaughTrackSignal { get; set; }


	[Inject]
	public OptionsSaveFile Options { get; set; }

	[Inject]
	public DialogSignals dialogSignals { get; set; }

	public AudioSource _audioSource;

	public List<AudioClip> LaughterClips = new List<AudioClip>();
	private bool _playingLaughTrack;
	private Action _callback = () => { };

	[PostConstruct]
	public void OnConstruct()
	{
		PlayLaughTrackSignal.AddListener(PlayLaughTrack);
		dialogSignals.SkipDialog.AddListener(Skip);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		PlayLaughTrackSignal.RemoveListener(PlayLaughTrack);
		dialogSignals.SkipDialog.RemoveListener(Skip);
	}

	public void PlayLaughTrack(Action callback)
	{
		if (Options.languageOptions.voice == LanguageOptions.Voice.American)
		{
			_playingLaughTrack = true;
			_callback = callback;
			// Integer Random.Range excludes its upper bound, so 3 clips give index 0, 1 or 2.
			_audioSource.clip = LaughterClips[UnityEngine.Random.Range(0, LaughterClips.Count)];
			_audioSource.Play();
		}
		else
		{
			callback.Invoke();
		}
	}

	public void Skip()
	{
		// Skip only acts during a laugh, so the callback runs once per laugh.
		if (_playingLaughTrack)
		{
			_audioSource.Stop();
			_playingLaughTrack = false;
			_callback.Invoke();
		}
	}


	void Update()
	{
		if (paused)
		{
			return;
		}

		if (_playingLaughTrack && !_audioSource.isPlaying)
		{
			_playingLaughTrack = false;
			_callback.Invoke();
		}
	}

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
