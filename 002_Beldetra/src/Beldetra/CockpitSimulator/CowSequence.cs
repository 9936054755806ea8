/*
 * Runs a timed cutscene as a chain of steps. Each step does its work, resets the timer, sets how
 * long to wait, and assigns the following step to next. Update advances the timer and calls next
 * once the wait is exceeded.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace Beldetra.CockpitSimulator
{
	public class CowSequence : View
	{
		public GameObject cow;
		public Animator cowAnimator;
		public AnimationClip cowAnimClip;
		public float daisyDaisyTime;

		float time;
		float waitTime;
		bool paused;

		System.Action next;

		static System.Action bgg;
		private float lookAtAledTime = 2;

		protected override void OnStart() {
			base.OnStart ();
			// A no-op until BeginCowSequence, because Update calls next whenever the timer passes
			// waitTime.
			next = delegate() {
			};
		}

		public void BeginCowSequence() {
			CockpitSimulatorManager.Instance.PlayVoice (CockpitSimulatorManager.Voice.daisy);
			time = 0;
			waitTime = daisyDaisyTime;
			next = LookAtAled;
		}

		void Update() {
			if (paused) {
				return;
			}
			// Scaling by animator speed keeps the timer in step with the animation, so zero speed
			// on pause also freezes it.
			time += Time.deltaTime * cowAnimator.speed;
			if (time > waitTime) {
				next ();
			}
		}

		void LookAtAled() {
			CSCameraManager.Instance.LookAtAled ();
			CockpitSimulatorManager.Instance.OnMinigameEnd ();
			time = 0;
			waitTime = lookAtAledTime;
			next = LookAtWindow;
		}

		void LookAtWindow() {
			cow.SetActive (true);
			cowAnimator.SetTrigger ("Window");
			CSCameraManager.Instance.LookAtWindow ();
			time = 0;
			waitTime = cowAnimClip.length;
			// The final step is the switch itself; it runs once, then next becomes a no-op.
			next = delegate() {
				next = delegate() {
				};
				CockpitSimulatorManager.Instance.SwitchToMainGame ();
			};
		}

		void OnPause() {
			paused = true;
			cowAnimator.speed = 0;
		}

		void OnResume() {
			paused = false;
			cowAnimator.speed = 1;
		}
	}
}
