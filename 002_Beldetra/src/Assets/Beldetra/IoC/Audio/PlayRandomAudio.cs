/*
 * Plays the clips in audioClips through one AudioSource in list order, wrapping back to the first,
 * and reports whether the last clip started is still sounding. A coroutine clears isPlaying once
 * unpaused frame time reaches that clip's length, so a pause holds the flag as long as the audio
 * is paused.
 */
using Calratec.Scripts;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Beldetra.IoC.Audio
{
	public class PlayRandomAudio : PauseableView
	{	

		public List<AudioClip> audioClips = new List<AudioClip>();

		public AudioSource audioSoure;

		private int next;

		private bool _isPlaying;
		public bool isPlaying { get { return _isPlaying; } }

		private float time;
		private float maxTime;
		private Coroutine resetRoutine;

		public void Play()
		{
			if(audioClips.Count > 0)
			{
				audioSoure.PlayOneShot(audioClips[next]);
				_isPlaying = true;
				if(resetRoutine != null)
				{
					StopCoroutine(resetRoutine);
				}
				time = 0f;
				resetRoutine = StartCoroutine(ResetIsPlaying(audioClips[next].length));
				// The index moves on cyclically: with three clips, next runs 0, 1, 2, 0.
				next = (next + 1) % audioClips.Count;
			}
		}

		public void Stop()
		{
			audioSoure.Stop();
		}

		private IEnumerator ResetIsPlaying(float maxTime)
		{
			this.maxTime = maxTime;
			while(time < maxTime)
			{
				if(!paused)
				{
					time += Time.deltaTime;
				}
				yield return new WaitForEndOfFrame();
			}
			_isPlaying = false;
		}

		public override void OnPause()
		{
			base.OnPause();
			audioSoure.Pause();
		}

		public override void OnResume()
		{
			base.OnResume();
			audioSoure.UnPause();
		}
	}
}
