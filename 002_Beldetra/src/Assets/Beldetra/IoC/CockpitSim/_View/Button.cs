/*
 * Toggles a cockpit button's lit state on each press, plays a press sound and runs an interaction
 * action taken from the injected IInteractionActions. ButtonAudioId wraps the sound source and is
 * looked up once in OnStart.
 */
using UnityEngine;
using Assets.Beldetra.IoC.CockpitSim.Common;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
    public class Button : InteractableView
    {
        public GameObject light;

        private ButtonAudioId buttonAudio;

		public InteractAction action;

        public bool on = true;

		[Inject]
		public IInteractionActions InteractionActions { get; set; }

        protected override void OnStart()
        {
            base.OnStart();

            light.SetActive(on);

            buttonAudio = global::Beldetra.Common.Finder.FindId<ButtonAudioId>();
        }



        public override bool On
        {
            get { return on; }
        }

        public override void InteractDown()
        {
            base.InteractDown();
            on = !on;
            light.SetActive(on);

            buttonAudio.PlayAudio();
			// Without an assigned action, the first press takes the next one from
			// InteractionActions and keeps it, so later presses repeat the same action.
			if (action == null) {
                action = InteractionActions.GetNext();
			}

			action.Interact();

        }

    }
}



public class ButtonAudioId : Id
{
    private Assets.Beldetra.IoC.Audio.PlayRandomAudio playAudioComponent;

    private Assets.Beldetra.IoC.Audio.PlayRandomAudio Audio
    {
        get
        {
            // A missing component leaves the field null, so the lookup repeats on every access
            // until one is found.
            if (playAudioComponent == null)
            {
                playAudioComponent =
                    GetComponent<Assets.Beldetra.IoC.Audio.PlayRandomAudio>();
            }
            return playAudioComponent;
        }
    }

    public void PlayAudio()
    {
        Audio.Play();
    }
}
