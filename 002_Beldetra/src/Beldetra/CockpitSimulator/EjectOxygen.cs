/*
 * Button action that tells the monitor to eject oxygen, plays the venting voice line and starts a
 * siren at the effect volume. The siren is paused only if it is playing when the game pauses, and
 * resumed only if it was paused that way.
 */
using UnityEngine;
using Beldetra.AudioSystem;

namespace Beldetra.CockpitSimulator
{
    public class EjectOxygen : ButtonActionAbstract
    {

        public Monitor monitor;

#pragma warning disable 0649
        public AudioSource siren;
        bool sirenPaused;
#pragma warning restore 0649

        public override void OnAction()
        {
            monitor.EjectOxygen();

            CockpitSimulatorManager.PlayVoice(CockpitSimulatorManager.Voice.ventingo2);

            siren.volume = AudioManager.Instance.soundEffectVolume;
            siren.Play();
        }

        protected virtual void OnPause()
        {
            if (siren.isPlaying)
            {
                siren.Pause();
                sirenPaused = true;
            }
        }

        protected virtual void OnResume()
        {
            if (sirenPaused)
            {
                siren.Play();
                sirenPaused = false;
            }
        }

    }
}
