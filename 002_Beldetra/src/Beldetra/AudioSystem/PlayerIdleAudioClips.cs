/*
 * Plays an idle clip picked by index whenever the injected PlayIdleAudio signal fires, routing
 * every clip through one SFXView. The subscription is made after injection and removed on destroy.
 * Pause and resume are forwarded to the same source.
 */
using Calratec;
using Calratec.Scripts;
using Beldetra.Refactored;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Beldetra.AudioSystem
{
	public class PlayerIdleAudioClips : PauseableView
	{
		SignalHandler theSignalHandler;

		[Inject]
		public PlayerSignals ThePlayerSignals
		{
			get;
			set;
		}

		[PostConstruct]
		public void OnConstruct()
		{
			theSignalHandler = new SignalHandler();
			theSignalHandler.AddActionToSignal<int>(PlayIdle, ThePlayerSignals.PlayIdleAudio);
		}

		public void OnDestroy()
		{
			// Null when OnConstruct never ran, so there is nothing to unsubscribe.
			if (theSignalHandler != null)
			{
				theSignalHandler.RemoveAll();
			}
		}


		public SFXView audioSource;
		public AudioClip[] clips;

		private bool isPaused;

		public void PlayIdle(int num)
		{
			// An index at or past the end of clips is ignored, as is a missing source.
			if (audioSource != null && clips.Length > num)
			{
				audioSource.Clip = clips[num];
				audioSource.Play();
			}
		}

		public void Stop()
		{
			audioSource.Stop();
		}

		public override void OnPause()
		{
			base.OnPause();
			audioSource.Pause();
		}

		public override void OnResume()
		{
			base.OnResume();
			audioSource.Unpause();
		}

	}
}
