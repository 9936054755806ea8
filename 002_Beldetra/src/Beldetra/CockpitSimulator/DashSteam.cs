/*
 * Button action that starts the dashboard steam effects through the manager and plays a steam
 * sound at the effect volume. OnPause pauses that sound only if it is playing and remembers doing
 * so, so OnResume restarts only sound it paused.
 */
using UnityEngine;
using Beldetra.AudioSystem;

namespace Beldetra.CockpitSimulator
{
    public class DashSteam : ButtonActionAbstract
    {
#pragma warning disable 0649
        public AudioSource steamAudio;
        bool steamPaused;
#pragma warning restore 0649

        public override void OnAction()
        {
            CockpitSimulatorManager.EnableDashSteam();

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
