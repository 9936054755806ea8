/*
 * Runs the opening cutscene of the cockpit sequence. On start it begins looping music and a chain
 * of coroutines. They look at Aled while the goEasy dialogue plays, turn to the hands, hand
 * control to the player and, after maxTime, end the minigame. Each stage waits on the shared
 * timer, which advances only while not paused. The mediator forwards the view's signals to
 * GivePlayerControl, StartEndSequence and SetCameraTarget.
 */
using System.Collections;
using Assets.Beldetra.IoC.Cinema.Common;
using Calratec;
using Calratec.Audio;
using Calratec.DialogueTrees;
using Calratec.Scripts;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
	public class IntroSequenceMediator : Mediator
	{
		[Inject]
		public IntroSequence view { get; set; }

		[Inject]
		public GivePlayerControl giveControlSignal { get; set; }

		[Inject]
		public StartEndSequence startEndSeq { get; set; }

		[Inject]
		public SetCameraTarget setCameraTargetSignal { get; set; }

		public override void OnRegister()
		{
			view.GiveControl.AddListener(OnGiveControl);
			view.EndGameSignal.AddListener(OnEndMinigame);
			view.SetCameraTarget.AddListener(SetTarget);
		}

		private void OnGiveControl()
		{
			giveControlSignal.Dispatch();
		}

		private void OnEndMinigame()
		{
			startEndSeq.Dispatch();
		}

		private void SetTarget(Transform target)
		{
			setCameraTargetSignal.Dispatch(target);
		}
	}

	public class IntroSequence : PauseableView
	{
		public DTOwner goEasy;
		public float maxTime;

		public Transform Aled;
		public Transform CamPos;
		public Transform Hands;

		Timer timer;
	
		[Inject]
		public Calratec.Audio.AudioSignals TheAuidoSignals { get; set; }

		internal Signal GiveControl = new Signal();
		internal Signal EndGameSignal = new Signal();
		internal Signal<Transform> SetCameraTarget = new Signal<Transform>();

		[Inject]
		public SetCameraPosition setCamPos { get; set; }

		public AudioClip Music;

		protected override void OnStart()
		{
			// The stage delays are 2, 3.5 and 2 seconds of unpaused frame time, so control arrives
			// about 7.5 seconds in, and the minigame ends maxTime seconds after that.
			timer = new Timer(2f);
			StartCoroutine(AledGoEasy());

			var playlist = new AudioPlaylistType();
			playlist.Clips.Add(Music);
			playlist.Loop = true;
			playlist.CrossfadeTime = 1f;
			TheAuidoSignals.PlayMusicTrack.Dispatch(playlist);
		}

		private IEnumerator AledGoEasy()
		{
			SetCameraTarget.Dispatch(Aled);
			setCamPos.Dispatch(CamPos);
			goEasy.Play();
			while(!timer.isComplete)
			{
				if(!paused)
				{
					timer.Update(Time.deltaTime);
				}
				yield return null;
			}
			timer = new Timer(3.5f);
			StartCoroutine(LookAtHands());
		}

		private IEnumerator LookAtHands()
		{
			while (!timer.isComplete)
			{
				if (!paused)
				{
					timer.Update(Time.deltaTime);
				}
				yield return null;
			}
			SetCameraTarget.Dispatch(Hands);
			setCamPos.Dispatch(null);
			timer = new Timer(2f);
			StartCoroutine(GivePlayerControl());
		}

		private IEnumerator GivePlayerControl()
		{
			while (!timer.isComplete)
			{
				if (!paused)
				{
					timer.Update(Time.deltaTime);
				}
				yield return null;
			}
			// Through the mediator this becomes GivePlayerControl, which Mumble listens to in
			// order to start its idle timer.
			GiveControl.Dispatch();
			timer = new Timer(maxTime);
			StartCoroutine(EndMinigame());
		}

		private IEnumerator EndMinigame()
		{
			while (!timer.isComplete)
			{
				if (!paused)
				{
					timer.Update(Time.deltaTime);
				}
				yield return new WaitForEndOfFrame();
			}

			// The mediator turns this into StartEndSequence, which starts EndSequence and locks
			// Mumble.
			EndGameSignal.Dispatch();
		}
	}
}
