/*
 * Button action that starts the side steam effects, plays the depressurisation voice line and
 * starts a steam sound at the effect volume. OnPause and OnResume pause and restart only sound
 * that OnPause itself paused.
 */
using UnityEngine;
using Beldetra.AudioSystem;

namespace Beldetra.CockpitSimulator
{
    public class SideSteam : ButtonActionAbstract
    {
#pragma warning disable 0649
        public AudioSource steamAudio;
        bool steamPaused;
#pragma warning restore 0649

        public override void OnAction()
        {
            CockpitSimulatorManager.EnableSideSteam();
            CockpitSimulatorManager.PlayVoice(CockpitSimulatorManager.Voice.depressurisation);

            steamAudio.volume = AudioManager.Instance.soundEffectVolume;
            steamAudio.Play();
        }

        protected virtual void OnPause()
        {
            if (steamAudio.isPlaying)
            {
                steamAudio.Pause();
                steamPaused = true;
            }
        }

        protected virtual void OnResume()
        {
            if (steamPaused)
            {
                steamAudio.Play();
                steamPaused = false;
            }
        }
    }
}
