/*
 * Plays a clip by index on one AudioSource and pauses or resumes that source along with the view's
 * pause state.
 */
using UnityEngine;

using Calratec.Scripts;

namespace Beldetra.AudioSystem{
	public class AudioAnimationEventClips : PauseableView {
		public AudioSource audioSource;
		public AudioClip[] clips;
		bool isPaused;
		public void PlayAudio(int num)
		{
			if(audioSource!=null && clips.Length>num)
			{
				audioSource.clip = clips[num];
				audioSource.Play();
			}
		}

		public override void OnPause ()
		{
			base.OnPause ();
			if(audioSource.isPlaying)
			{
				audioSource.Pause();
				isPaused = true;
			}
		}
		public override void OnResume ()
		{
			base.OnResume ();
			// Resumes only a clip this view paused itself, so a clip that had already finished is
			// not restarted.
			if(isPaused)
			{
				isPaused = false;
				audioSource.Play();
			}
		}


	}

}
