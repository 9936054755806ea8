/*
 * Starts warning sirens when the cockpit warning level rises. Danger starts the yellow siren and
 * Critial the red one, each at the audio manager's current sound effect volume and only if it is
 * not already playing. Nothing here stops a siren, so both can play at once. Pausing remembers
 * which sirens were playing, and resuming restarts only those.
 */
using Beldetra.AudioSystem;

using UnityEngine;

namespace Beldetra.CockpitSimulator
{
    public class SirenAudio : CockpitSimulatorMono
    {
        public AudioSource yellowSiren;
        bool yellowSirenPaused;
        public AudioSource redSiren;
        bool redSirenPaused;

        protected override void OnStart()
        {
            base.OnStart();

            CockpitSimulatorManager.WarningLevelIncreased += SetSirenVolume;
        }

        void SetSirenVolume(float threat)
        {
            // The choice is made from the manager's WarningLevel; levels other than Danger and
            // Critial change nothing.
            if (CockpitSimulatorManager.WarningLevel == WarningLevel.Danger)
            {
                if (!yellowSiren.isPlaying)
                {
                    yellowSiren.volume = AudioManager.Instance.soundEffectVolume;
                    yellowSiren.Play();
                }

                return;
            }

            if (CockpitSimulatorManager.WarningLevel == WarningLevel.Critial)
            {
                if (!redSiren.isPlaying)
                {
                    redSiren.volume = AudioManager.Instance.soundEffectVolume;
                    redSiren.Play();
                }

                return;
            }
        }

        protected virtual void OnPause()
        {
            if (yellowSiren.isPlaying)
            {
                yellowSiren.Pause();
                yellowSirenPaused = true;
            }

            if (redSiren.isPlaying)
            {
                redSiren.Pause();
                redSirenPaused = true;
            }
        }

        protected virtual void OnResume()
        {
            // Each flag is cleared as its siren resumes, so a second resume does nothing.
            if (yellowSirenPaused)
            {
                yellowSiren.Play();
                yellowSirenPaused = false;
            }

            if (redSirenPaused)
            {
                redSiren.Play();
                redSirenPaused = false;
            }
        }
    }
}
