/*
 * Plays the life-support and flight-safe warnings from the LifeSupportOffline and
 * FlightSafeDisabled interaction signals. With IsOn true, each signal dispatches its announcement
 * and starts a mumble, and the first such signal per warning raises threat by 1, tracked by its
 * own flag. With IsOn false the matching SwitchOn method has an empty body, so nothing happens.
 * PlayWarningMediator relays the announcements to the app-wide PlayAnnouncement signal.
 */
using UnityEngine;
using Assets.Beldetra.IoC.CockpitSim.Common;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
    public class PlayWarning : ReactionObj
    {

		public Announcement lifeSupport;

        public Announcement flightSafeMode;
			
        internal Signal<Announcement> playAnnouncement = new Signal<Announcement>();

        /// <summary>
        /// Separate flags let each warning add threat once, independently, so both together add 2.
        /// </summary>
        private bool lifeSupportFired = false;
        private bool flightSafeFired = false;

		[PostConstruct(2)]
	    public void OnConstruct2()
		{
            // Both listeners are added in one post-construct step and removed together in
            // OnDestroy.
            TheInteractionSignals.LifeSupportOffline.AddListener(InteractLifeSupport);
            TheInteractionSignals.FlightSafeDisabled.AddListener(InteractFlightSafe);

		}

        protected override void OnDestroy()
        {
           base.OnDestroy();
            TheInteractionSignals.LifeSupportOffline.RemoveListener(InteractLifeSupport);
            TheInteractionSignals.FlightSafeDisabled.RemoveListener(InteractFlightSafe);
        }

        public void InteractLifeSupport(bool IsOn)
        {
            if (IsOn)
            {
                SwitchOffLifeSupport();
            }
            else
            {
                SwitchOnLifeSupport();
            }
        }

        public void InteractFlightSafe(bool IsOn)
        {
            if (IsOn)
            {
                SwitchOffFlightSafe();
            }
            else
            {
                SwitchOnFlightSafe();
            }
        }

		protected void SwitchOffLifeSupport()
		{
			playAnnouncement.Dispatch(lifeSupport);
			StartCoroutine(PlayMumbleNo(2f));

			// The announcement and mumble repeat on every signal, but this block runs only the
			// first time.
			if (!lifeSupportFired) {
                IncreaseThreat(1f);
				lifeSupportFired = true;
			}
		}

		protected void SwitchOnLifeSupport()
		{

		}

		protected void SwitchOffFlightSafe()
		{
			playAnnouncement.Dispatch(flightSafeMode);
			StartCoroutine(PlayMumbleNo(2f));

			if (!flightSafeFired) {
                IncreaseThreat(1f);
				flightSafeFired = true;
			}
		}

		protected void SwitchOnFlightSafe()
		{

		}
	}
    
    public class PlayWarningMediator : Mediator
    {
        [Inject]
        public PlayWarning view { get; set; }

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
