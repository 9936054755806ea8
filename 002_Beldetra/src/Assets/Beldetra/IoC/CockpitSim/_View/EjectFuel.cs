/*
 * Runs the one-time fuel-ejection event. On the EjectFuel interaction signal the view launches the
 * fuel pods, asks for an announcement, shakes the camera and raises threat by 1. After a short
 * delay it points the camera at the window, and later back at the hands. The view only raises its
 * own internal signals, and EjectFuelMediator relays them to the app-wide SetCameraTarget and
 * PlayAnnouncement signals.
 */
using UnityEngine;
using System.Collections;
using Assets.Beldetra.IoC.CockpitSim.Common;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using Beldetra.CockpitSimulator;
using Calratec.Scripts;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
    public class EjectFuel : ReactionObj
    {
        private bool hasFired = false;

		public Transform window;

		public Transform hands;

        public Debris fuelPods;

        public Announcement announcement;
        
        public float shakeStrength;

        private Timer lookOutWindowTimer = new Timer(2f);

		internal Signal<Transform> setCameraTarget = new Signal<Transform>();
        internal Signal<Announcement> playAnnouncement = new Signal<Announcement>();

		[PostConstruct(2)]
		public void OnConstruct2()
		{
	        // Subscribes in a post-construct step and unsubscribes in OnDestroy, so a destroyed
	        // view is no longer called by the signal.
	        TheInteractionSignals.EjectFuel.AddListener (Interact);
		}

        protected override void OnDestroy()
        {
            base.OnDestroy();

            TheInteractionSignals.EjectFuel.RemoveListener(Interact);
        }

        public void Interact(bool IsOn)
        {
            // hasFired makes the whole sequence run once, however often the signal fires and
            // whatever IsOn carries.
            if (hasFired) return;

            hasFired = true;

            fuelPods.Launch();

            // play announcement that we are about to go for it
            playAnnouncement.Dispatch(announcement);

            // shake the camera
            AddCameraShake(shakeStrength, 0.5f);

            // look outside window
            StartCoroutine(Delay(0.8f, LookUp));

            IncreaseThreat(1f);
        }

        private void LookUp()
        {
            setCameraTarget.Dispatch(window);
			// The timer is reset before the coroutine starts, so the window view lasts a full
			// timer run.
			lookOutWindowTimer.Reset();
			StartCoroutine(LookOutWindow());
			StartCoroutine(PlayMumbleNo(0.5f));
        }

        private float timer;

        private float maxTime;

        private IEnumerator Delay(float time, System.Action onComplete)
        {
            maxTime = time;
            // timer adds Time.deltaTime once per frame, so with 0.8 seconds at 60 fps LookUp runs
            // after about 48 frames.
            while (timer < maxTime)
            {
                timer += Time.deltaTime;
                yield return new WaitForEndOfFrame();
            }

            onComplete();

        }

		private IEnumerator LookOutWindow()
		{
			while (!lookOutWindowTimer.isComplete)
			{
				lookOutWindowTimer.Update();
			    yield return new WaitForEndOfFrame();
            }

			// Once lookOutWindowTimer reports complete, the camera target goes back to hands.
			setCameraTarget.Dispatch(hands);
        }
    }
    
    public class EjectFuelMediator : Mediator
    {
        [Inject]
        public EjectFuel view { get; set; }

		[Inject]
		public SetCameraTarget setCameraTargetSignal { get; set; }

        [Inject]
        public PlayAnnouncement playAnnouncementSignal { get; set; }


        public override void OnRegister()
        {
            view.setCameraTarget.AddListener(SetTarget);
            view.playAnnouncement.AddListener(PlayAnnouncement);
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

}
