/*
 * Drives the opening cutscene. OnStart hides the inventory, fires the "intro" animator trigger,
 * flags the player as in the intro, switches to the cutscene camera on planetsCamera, and starts
 * looping, locked intro music. An IntroAnimationEvents instance then calls StartDialogue,
 * TransitionToInside and Finish at 0.813, 0.925 and 0.990 of the intro state. Update and
 * LateUpdate advance the AnimatorMachine that reports those states each frame. Skip ends the
 * sequence early from any point.
 */
using UnityEngine;
using System.Collections;
using Beldetra.Common;
using Assets.Beldetra.IoC.Cinema.Common;
using Assets.Beldetra.IoC.Cinema._View;
using Calratec.InputManager.GUI;
using Beldetra.Player.Move;
using Beldetra.Player;
using Calratec.InputTest;
using Calratec;
using Calratec.Dialog;
using Calratec.Scripts;
using Calratec.Audio;

namespace Beldetra.Story._View
{
	public class StartIntroDialogue : BGView
	{
		public UnityEngine.Camera planetsCamera;
		public GameObject introObject;
		public PlayerAnimationEvents playerAnimationEvents;
		public LipSyncView englishAudio;
		public AudioClip[] IntroMusic;
		public GameObject[] CockpitCinemaStuff;

		[Inject]
		public UseCinemaCamera finishIntroSignal{ get; set; }

		[Inject]
		public UseCutsceneCamera startIntroSignal{ get; set; }

		[Inject]
		public IntroSignals introSignals{ get; set; }

		[Inject]
		public InventorySignals TheInventorySignals { get; set; }

		[Inject]
		public CockpitCinemaSignals CockpitCinemaSignals { get; set; }

		[Inject]
		public IAudioSystem AudioSystem { get; set; }

		[Inject]
		public AudioSignals TheAuidoSignals { get; set; }

		Animator _animator;
		AnimatorMachine _introAnimatorMachine;
		
		private CinemaView _cinemaView;
		/// <summary>
		/// Looked up on first access and then cached; a null result is looked up again on the next
		/// access.
		/// </summary>
		private CinemaView theCinemaView
		{
			get
			{
				if (_cinemaView == null)
				{
					_cinemaView = Finder.FindMe<CinemaView>();
				}
				return _cinemaView;
			}
		}

		IntroAnimationEvents _animationEvents;
		IntroCameraAnimatorSignals _animatorSignals = new IntroCameraAnimatorSignals();		

		protected override void OnStart()
		{			
			_animator = GetComponent<Animator>();

			// The machine and _animationEvents share the one _animatorSignals instance, so the
			// state objects the events watch are the ones the machine updates.
			_introAnimatorMachine = new AnimatorMachine(_animator, _animatorSignals.GetStateList());

			// This is annoying however event list requires a trigger in the animation
			_animationEvents = new IntroAnimationEvents();
			_animationEvents.Animator = _animator;
			_animationEvents.AnimatorSignals = _animatorSignals;
			_animationEvents.StartDialogue = StartDialogue;			
			_animationEvents.GoInside = TransitionToInside;			
			_animationEvents.Finish = Finish;
			_animationEvents.Init();

			TheInventorySignals.Hide.Dispatch();
			// Resetting first clears any trigger still pending, so exactly one fresh "intro"
			// trigger is set.
			_animator.ResetTrigger("intro");
			_animator.SetTrigger("intro");

			thePlayer.InIntro = true;

			startIntroSignal.Dispatch(planetsCamera);

			AudioPlaylistType playlist = new AudioPlaylistType ();
			playlist.Clips.AddRange (IntroMusic);
			playlist.Loop = true;
			AudioSystem.PlayMusic (playlist);
			// Locked so nothing else swaps the intro playlist; Finish and Skip unlock it.
			TheAuidoSignals.LockPlaylist.Dispatch ();
		}

		/// <summary>
		/// The counter lives outside the coroutine, and the run resets it to zero at the end so the
		/// next run starts from the beginning.
		/// </summary>
		float time = 0f;
		float initalVolume;
		IEnumerator LowerMusicVolume(float target, float maxTime)
		{
			while(time < maxTime)
			{
				time += Time.deltaTime;
				// Lerp clamps its t to 0..1, so the volume reaches target one second in, whatever
				// maxTime is; with maxTime 3, it is halfway at 0.5s and held at target from 1s to
				// 3s.
				theCinemaView.MusicVolume = Mathf.Lerp(initalVolume, target, time);
				yield return new WaitForEndOfFrame();
			}
			
			time = 0f;
		}

		/// <summary>
		/// The time parameter shadows the field of the same name. The current music volume is
		/// captured last as initalVolume, the starting point LowerMusicVolume fades from.
		/// </summary>
		IEnumerator StartDialogueAfterTime(float time)
		{
			yield return new WaitForSeconds(time);
			englishAudio.SetSpartialBlend(0,0);
			introSignals.StartIntroDialogue.Dispatch();
			thePlayer.theTestPlayer.aniParams.TalkPose = -1;
			initalVolume = theCinemaView.MusicVolume;
		}

		[Inject]
		public IPlayerMoveMono thePlayer{ get; set; }

		void Update()
		{
			_introAnimatorMachine.Update();
		}
		
		void LateUpdate()
		{
			_introAnimatorMachine.LateUpdate();
		}
		
		void StartDialogue()
		{
			// Dialogue begins one second after the 0.813 animation event fires.
			StartCoroutine(StartDialogueAfterTime(1.0f));
		}
		
		/// <summary>
		/// Runs at 0.925. It enters the cockpit view, clears the intro flag, enables the cockpit
		/// objects and shows the inventory that OnStart hid.
		/// </summary>
		void TransitionToInside()
		{
			theCinemaView.ZoomIntoCockpit();
			CockpitCinemaSignals.OnEnter.Dispatch ();
			thePlayer.InIntro = false;

			foreach (GameObject obj in CockpitCinemaStuff)
			{
				obj.SetActive(true);
			}

			TheInventorySignals.Show.Dispatch();
		}
		
		/// <summary>
		/// Runs at 0.990. It restores spatial blend, switches back to the cinema camera, releases
		/// the playlist lock taken in OnStart and hides the intro object; TransitionToInside has
		/// already cleared InIntro.
		/// </summary>
		void Finish()
		{	
			englishAudio.SetSpartialBlend(1f, 6f);
			finishIntroSignal.Dispatch();
			TheAuidoSignals.UnlockPlaylist.Dispatch ();
			introObject.SetActive(false);
		}

		/// <summary>
		/// Ends the intro at once: unlocks the playlist, leaves intro mode and shows the inventory,
		/// without the spatial-blend restore or the cockpit enter.
		/// </summary>
		public void Skip()
		{
			finishIntroSignal.Dispatch();
			TheAuidoSignals.UnlockPlaylist.Dispatch ();
			// Skip clears InIntro and shows the inventory itself because TransitionToInside may
			// not have run yet.
			thePlayer.InIntro = false;
			TheInventorySignals.Show.Dispatch();
			introObject.SetActive(false);
		}
	}
}
