/*
 * Plays the up or down switch clip as a one-shot on one AudioSource, after calling Stop on it.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
	public class PlaySwitchAudio : View
	{
		public AudioSource source;

		public AudioClip switchUp;
		public AudioClip switchDown;

		public void SwitchUp()
		{
			Play(switchUp);
		}

		public void SwitchDown()
		{
			Play(switchDown);
		}

		private void Play(AudioClip clip)
		{
			source.Stop();
			source.PlayOneShot(clip);
		}
	}
}
