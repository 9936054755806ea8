/*
 * Runs the closing cutscene of the cockpit sequence. The mediator starts it when StartEndSequence
 * fires and passes the model's status, and it forwards the view's camera-target and announcement
 * signals to the shared signals. The view requests the next level, then chains coroutines that
 * each wait on a new Timer. The stages are: camera on the window, an optional announcement, the
 * holyCow dialogue, camera on Aled, story progress and camera on the cow with its animation, and
 * finally level activation. The single timer field is replaced at each stage, so only one stage
 * waits at a time.
 */
using Assets.Beldetra.IoC.Audio;
using Assets.Beldetra.IoC.CockpitSim.Cinema;
using Assets.Beldetra.IoC.CockpitSim.Model;
using Calratec;
using Calratec.Audio;
using Calratec.DialogueTrees;
using Calratec.Scripts;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
	public class EndSequenceMediator : Mediator
	{
		[Inject]
		public EndSequence view { get; set; }

		[Inject]
		public ICockpitSimModel model { get; set; }

		[Inject]
		public StartEndSequence startEndSeq { get; set; }

		[Inject]
		public SetCameraTarget setCameraTargetSignal { get; set; }

		[Inject]
		public PlayAnnouncement playAnnouncementSignal { get; set; }

		public override void OnRegister()
		{
			startEndSeq.AddListener(StartSequence);
			view.setCameraTarget.AddListener(SetTarget);
			view.playAnnouncement.AddListener(PlayAnnouncement);
		}

		private void StartSequence()
		{
			// withMeltdown is true for any status other than Normal, and it only decides whether
			// the daisy announcement plays.
			view.StartEndSequence(model.Status != SystemStatus.Normal);
		}

		private void SetTarget(Transform target)
		{
			setCameraTargetSignal.Dispatch(target);
		}

		private void PlayAnnouncement(Announcement clip)
		{
			playAnnouncementSignal.Dispatch(clip);
		}
	}

	public class EndSequence : BGView
	{
		[Inject]
		public ISceneLoader TheLevelLoader { get; set; }

		public GameObject cow;
		public Animator cowAnimator;
		public AnimationClip cowAnimClip;

		public Announcement daisy;

		public Transform aled;
		public Transform window;
		public Transform cowPos;

		[Range(0, 8f)]
		public float startDelay;
		[Range(2, 6f)]
		public float aledHolyCowDelay;
		public DTOwner holyCow;

		[Range(0.1f, 2f)]
		public float lookAtAledDelay;
		[Range(0.1f, 3f)]
		public float lookBackAtWindowDelay;

		Timer timer;

		internal Signal<Announcement> playAnnouncement = new Signal<Announcement>();

		internal Signal<Transform> setCameraTarget = new Signal<Transform>();

		public CameraTarget target;

		private bool hasStarted;

		[Inject]
		public GameSessionController SessionController { get; set; }

		[Inject]
		public global::Beldetra.Story.ProgressStorySignal ProgressStory { get; set; }

		public void StartEndSequence(bool withMeltdown)
		{
			// hasStarted turns repeated calls into no-ops, so a second StartEndSequence dispatch
			// cannot request the level again or start a second coroutine chain.
			if(hasStarted)
			{
				return;
			}

			hasStarted = true;

			// The level is requested here without fades or loading text, but it is only activated
			// by ActivateLevel at the end of EndMinigame, after the cutscene.
			TheLevelLoader.Load(new LoadingOptions(global::Beldetra.Loader.Levels.InsideImperialise)
			{
				FadeOutWhenLoading = false,
				FadeOutWhenActivating = false,
				ShowLoadingText = false,
				WaitForActivateCommand = true,
				ConfirmActivation = false,
				UnloadFirstOnMobile = false
			});

			timer = new Timer(startDelay);
			setCameraTarget.Dispatch(window);
			
			StartCoroutine(PlayVoice(withMeltdown));
		}

		private System.Collections.IEnumerator PlayVoice(bool withMeltdown)
		{
			while (!timer.isComplete)
			{
				// Every stage feeds its timer frame time multiplied by cowAnimator.speed, so at a
				// speed of 0.5 each delay receives half of each frame's time.
				timer.Update(Time.deltaTime * cowAnimator.speed);
				yield return new WaitForEndOfFrame();
			}
			if(withMeltdown)
				playAnnouncement.Dispatch(daisy);
			timer = new Timer(aledHolyCowDelay);
			StartCoroutine(AledHolyCow());
		}

		private System.Collections.IEnumerator AledHolyCow()
		{
			while (!timer.isComplete)
			{
				timer.Update(Time.deltaTime * cowAnimator.speed);
				yield return new WaitForEndOfFrame(); 
			}
			holyCow.Play();
			timer = new Timer(lookAtAledDelay);
			StartCoroutine(LookAtAled());
		}

		private System.Collections.IEnumerator LookAtAled()
		{
			while (!timer.isComplete)
			{
				timer.Update(Time.deltaTime * cowAnimator.speed);
				yield return null; 
			}
			// The doubled CameraTarget speed is not restored here, so it stays in effect for the
			// later cowPos target.
			target.speed = target.speed * 2f;
			setCameraTarget.Dispatch(aled);
			timer = new Timer(lookBackAtWindowDelay);
			StartCoroutine(LookAtWindow());
		}

		private System.Collections.IEnumerator LookAtWindow()
		{
			while (!timer.isComplete)
			{
				timer.Update(Time.deltaTime * cowAnimator.speed);
				yield return null; 
			}
			ProgressStory.Dispatch(global::Beldetra.Story.StoryStates.CockpitMinigame);

			SessionController.PrepSessionForSaving();

			setCameraTarget.Dispatch(cowPos);

			StartCowAnimation();
			// The final wait ends 2 seconds before the cow clip does: with a 6-second clip, the
			// level activates after 4 seconds of scaled time.
			float extraTime = 2f;
			timer = new Timer(cowAnimClip.length - extraTime);
			StartCoroutine(EndMinigame());
		}

		private System.Collections.IEnumerator EndMinigame()
		{
			while (!timer.isComplete)
			{
				timer.Update(Time.deltaTime * cowAnimator.speed);
				yield return null;
			}
			TheLevelLoader.ActivateLevel();
		}

		private void StartCowAnimation()
		{
			cowAnimator.SetTrigger("Window");
		}
	}
}
