/*
 * Plays the clips in TestClips one at a time, in round-robin order, through AudioSource. A
 * coroutine counts the clip's length and then calls Stop, which clears the playing flag so the
 * next Play can start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Beldetra.Options
{
	public class DialogueTester : MonoBehaviour
	{
		public AudioSource AudioSource;
		public List<AudioClip> TestClips = new List<AudioClip>();

		private int next = -1;
		private AudioClip CurrentlyPlaying;
		private bool isPlaying = false;

		private float time = 0;
		private float waitTime = 0;

		private IEnumerator WaitForCliptoEnd(AudioClip clip)
		{
			time = 0;
			waitTime = clip.length;
			// Unscaled time keeps the timer running while Time.timeScale is 0, for example while
			// the game is paused.
			while (time < waitTime)
			{
				time += Time.unscaledDeltaTime;
				yield return null;
			}

			Stop();
		}

		public void Play()
		{
			// A Play call made while a clip is still playing is ignored rather than queued.
			if (!isPlaying)
			{
				StopAllCoroutines();
				CurrentlyPlaying = GetNext();
				isPlaying = true;
				AudioSource.PlayOneShot(CurrentlyPlaying);
				StartCoroutine(WaitForCliptoEnd(CurrentlyPlaying));
			}
		}

		public void Stop()
		{
			StopAllCoroutines();
			isPlaying = false;
			AudioSource.Stop();
			CurrentlyPlaying = null;
		}

		private AudioClip GetNext()
		{
			// The list needs at least one clip. With three clips, next goes -1, 0, 1, 2, 0 and so
			// on.
			next = (next + 1) % TestClips.Count;
			return TestClips[next];
		}
	}
}
