/*
 * Groups one area's sounds so they fade together: FadeIn plays the ambient sounds and claims audio
 * sources for the animation sounds, and FadeOut stops both lists with the same fade time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Beldetra.IoC.Cinema.Common
{
	[Serializable]
	public class AudioZone : MonoBehaviour
	{
		public List<SFXView> ambientSounds = new List<SFXView>();
		public List<SFXView> animationSounds = new List<SFXView>();
		private const float fadeTime = 0.5f;

		public void FadeIn()
		{
			foreach (ISFX ambientSound in ambientSounds)
			{
				ambientSound.Play(fadeTime);
			}

			foreach (ISFX animationSound in animationSounds)
			{
				// Animation sounds are not started here; they only get an audio source.
				animationSound.ClaimAudioSource(fadeTime);
			}
		}

		public void FadeOut()
		{
			foreach (ISFX ambientSound in ambientSounds)
			{
				ambientSound.Stop(fadeTime);
			}

			foreach (ISFX animationSound in animationSounds)
			{
				animationSound.Stop(fadeTime);
			}
		}
	}
}
