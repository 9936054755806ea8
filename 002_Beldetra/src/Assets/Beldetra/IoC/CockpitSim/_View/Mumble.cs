/*
 * Plays idle mumbles and a refusal mumble. Idle mumbling starts when GivePlayerControl fires. A
 * timer is reset whenever a hand is interacting or any mumble is playing, and when it runs out an
 * idle mumble plays unless the view is locked. The mediator plays the refusal on MumbleNo while
 * the model has not ended, and locks idle mumbling when the end sequence starts.
 */
using Assets.Beldetra.IoC.Audio;
using Calratec;
using Calratec.Scripts;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
	public class MumbleMediator : Mediator
	{
		[Inject]
		public Mumble view { get; set; }
		[Inject]
		public MumbleNo mumbleSignal { get; set; }
		[Inject]
		public Model.ICockpitSimModel model { get; set; }
		[Inject]
		public StartEndSequence startEndSeq { get; set; }

		public override void OnRegister()
		{
			mumbleSignal.AddListener(PlayMumbleNo);
			startEndSeq.AddListener(Lock);
		}

		private void PlayMumbleNo()
		{
			if(!model.HasEnded)
			{
				view.MumbleNo();
			}
		}

		private void Lock()
		{
			view.Lock();
		}
	}

	public class Mumble : BGView
	{
		[Inject]
		public GivePlayerControl giveControlSignal { get; set; }
		public HandView leftHand;
		public HandView rightHand;

		public PlayRandomAudio mumbleIdle;
		public PlayRandomAudio mumbleNo;

		[Range(0.1f, 6f)]
		public float minTime;
		[Range(2, 8f)]
		public float maxTime;

		private Timer timer;

		private SignalHandler theSignalHandler;

		[PostConstruct]
		public void OnConstruct()
		{
			theSignalHandler = new SignalHandler();
			theSignalHandler.AddActionToSignal(StartMumbling, giveControlSignal);
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			if(theSignalHandler != null)
			{
				theSignalHandler.RemoveAll();
			}
		}

		private void StartMumbling()
		{
			timer = new Timer(minTime, maxTime);
			timer.Reset();
		}

		private bool locked;

		public void Update()
		{
			// Nothing runs until StartMumbling creates the timer, or while timeScale is 0 or
			// below.
			if (Time.timeScale <= 0 || timer == null)
				return;
			if (leftHand.isInteracting() || rightHand.isInteracting() || mumbleIdle.isPlaying || mumbleNo.isPlaying)
			{
				// Resetting on every frame with a hand busy or audio playing means the idle wait
				// is measured from when the cockpit falls quiet.
				Reset();
			}
			timer.Update();
			if(timer.isComplete)
			{
				if(!mumbleNo.isPlaying && !mumbleIdle.isPlaying && !locked)
				{
					mumbleIdle.Stop();
					mumbleIdle.Play();
				}
				Reset();
			}
		}

		public void Lock()
		{
			locked = true;
		}

		private void Reset()
		{
			timer.Reset();
		}

		public void MumbleNo()
		{
			Reset();
			mumbleIdle.Stop();
			mumbleNo.Play();
		}
	}
}
