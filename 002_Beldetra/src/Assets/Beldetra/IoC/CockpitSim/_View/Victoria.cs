/*
 * Plays announcements with subtitles. The mediator hears PlayAnnouncement, has the view play the
 * clip and shows its subtitle, then hides the message when the view reports that the clip has
 * finished. The view times each clip against its length using frame time.
 */
using Assets.Beldetra.IoC.CockpitSim.Model;
using Calratec.Dialog;
using Calratec.Scripts;
using HighlightingSystem;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
	public class VictoriaMediator : Mediator
	{
		[Inject]
		public Victoria view { get; set; }

		[Inject]
		public PlayAnnouncement playAnnouncementSignal { get; set; }

		[Inject]
		public DialogSignals dialogueSignals { get; set; }

		public override void OnRegister()
		{
			playAnnouncementSignal.AddListener(Play);
			view.OnFinished.AddListener(OnFinished);
		}

		private void Play(Announcement announcement)
		{
			view.Play(announcement.AudioClip);
			dialogueSignals.DisplayMessage.Dispatch(announcement.SubtitleDisplay);
		}

		private void OnFinished()
		{
			dialogueSignals.HideMessage.Dispatch();
		}
	}

	public class Victoria : View
	{
		public AudioSource audioSource;

		private float time;

		public Signal OnFinished = new Signal();

		public void Play(AudioClip clip)
		{
			audioSource.Stop();
			audioSource.PlayOneShot(clip);
			// Stopping earlier coroutines restarts the countdown for each new announcement, so
			// only the latest clip's end hides the subtitle.
			StopAllCoroutines();
			StartCoroutine(HideSubtitleOnFinshed(clip.length));
		}

		private IEnumerator HideSubtitleOnFinshed(float length)
		{
			time = 0;
			float maxTime = length;
			while (time < maxTime)
			{
				time += Time.deltaTime; 
				yield return null;
			}
			OnFinished.Dispatch();
		}
	}
}
