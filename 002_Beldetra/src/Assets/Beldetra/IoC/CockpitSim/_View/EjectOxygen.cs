/*
 * Handles the one-time oxygen ejection. On the EjextOxygen signal it enables the OxygenVent
 * effect, tells the monitor, requests an announcement, shakes the camera and raises threat by 1.5.
 * EjectOxygenMediator forwards the view's announcement signal to the app-wide PlayAnnouncement
 * signal.
 */
using UnityEngine;
using Assets.Beldetra.IoC.CockpitSim.Common;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
    public class EjectOxygen : ReactionObj
    {
        public OxygenVent steam;

        public Monitor monitor;
        
        public Announcement clip;
        
        public float shakeStrength;
        
        private bool hasFired = false;
        
        internal Signal<Announcement> playAnnouncement = new Signal<Announcement>();

		[PostConstruct(2)]
		public void OnConstruct2()
		{
	        TheInteractionSignals.EjextOxygen.AddListener (Interact);
		}

        protected override void OnDestroy()
        {
           base.OnDestroy();
            TheInteractionSignals.EjextOxygen.RemoveListener(Interact);
        }

        public void Interact(bool IsOn)
        {
            // Once hasFired is set, later signals are ignored whatever IsOn carries.
            if (hasFired) return;

            hasFired = true;

            // start steaming
            steam.Enabled = true;
            monitor.EjectOxygen();
            // play audio signal to tell the pilots they are running out of oxygen
            playAnnouncement.Dispatch(clip);
            StartCoroutine(PlayMumbleNo(1f));

            // shake the camera
            AddCameraShake(shakeStrength, 4);

            IncreaseThreat(1.5f);

        }

    }
    
    public class EjectOxygenMediator : Mediator
    {
        [Inject]
        public EjectOxygen view { get; set; }

        [Inject]
        public PlayAnnouncement playAnnouncementSignal { get; set; }

        public override void OnRegister()
        {
            // The listener is added in OnRegister, so announcements dispatched before the mediator
            // registers are not relayed.
            view.playAnnouncement.AddListener(PlayAnnouncement);
        }

        private void PlayAnnouncement(Announcement clip)
        {
            playAnnouncementSignal.Dispatch(clip);
        }
    }
}
