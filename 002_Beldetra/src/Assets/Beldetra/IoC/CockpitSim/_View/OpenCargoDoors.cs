/*
 * Reacts to the OpenCargoDoors interaction signal. Every opening plays the announcement and a
 * mumble, only the first one raises threat, and every signal, open or closed, shakes the camera.
 * The mediator relays the view's announcement signal to the app-wide PlayAnnouncement.
 */
using UnityEngine;
using Assets.Beldetra.IoC.CockpitSim.Common;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
    public class OpenCargoDoors : ReactionObj
    {
        public Announcement clip;
        
        public float shakeStrength;
        
        private bool hasFired = false;
        
        internal Signal<Announcement> playAnnouncement = new Signal<Announcement>();

		[PostConstruct(2)]
		public void OnConstruct2()
		{
	        TheInteractionSignals.OpenCargoDoors.AddListener (Interact);
		}

        protected override void OnDestroy()
        {
           base.OnDestroy();
            TheInteractionSignals.OpenCargoDoors.RemoveListener(Interact);
        }

        public void Interact(bool IsOn)
        {
            if (IsOn)
            {
                playAnnouncement.Dispatch(clip);
                StartCoroutine(PlayMumbleNo(2f));

                // Unlike the announcement, the threat is added just once, so toggling the doors
                // repeatedly cannot keep raising it.
                if (!hasFired)
                {
                    IncreaseThreat(1f);
                    hasFired = true;
                }

                
            }

            // Sits outside the IsOn check, so closing the doors shakes the camera too.
            AddCameraShake(shakeStrength, 2);

        }

    }
    
    public class OpenCargoDoorsMediator : Mediator
    {
        [Inject]
        public OpenCargoDoors view { get; set; }

        [Inject]
        public PlayAnnouncement playAnnouncementSignal { get; set; }

        public override void OnRegister()
        {
            view.playAnnouncement.AddListener(PlayAnnouncement);
        }

        private void PlayAnnouncement(Announcement clip)
        {
            playAnnouncementSignal.Dispatch(clip);
        }
    }
}
