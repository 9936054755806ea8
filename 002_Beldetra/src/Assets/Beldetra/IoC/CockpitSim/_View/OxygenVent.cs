/*
 * Oxygen-vent particle and sound effect that shuts itself off. While it is enabled, a Timer runs,
 * and on completion the audio volume and each particle system's emission fade linearly to zero
 * over fadeTime, after which the effect disables itself. Enable restores the recorded starting
 * volume and emission rates so the effect can play again.
 */
using UnityEngine;
using Calratec.Scripts;
using System.Collections.Generic;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
    public class OxygenVent : ParticleEffectEnabler
    {
        public AudioSource audioSource;

        private bool fadeOut;

        private float time;

        private Timer timer = new Timer(4);

        private List<float> initalEmissionRate = new List<float>();

        private float fadeTime = 2f;

        private float startValue = 1f;

        private float endValue = 0f;

        protected override void OnStart()
        {
            // Records each system's starting emission rate by index; the fade and restore loops
            // rely on particeSystems keeping the same order and count after this.
            foreach (var pSys in particeSystems)
            {
                initalEmissionRate.Add(pSys.emissionRate);
            }

            // startValue is both the volume restored on Enable and the start of the fade.
            startValue = audioSource.volume;
        }

        public override void Enable()
        {
            base.Enable();
            if (fadeOut)
            {
                fadeOut = false;
                time = 0f;
                audioSource.volume = startValue;
                for (int i = 0; i < particeSystems.Count; i++)
                {
                    particeSystems[i].emissionRate = initalEmissionRate[i];
                }
            }
            audioSource.Play();
        }

        public override void Disable()
        {
            base.Disable();
            audioSource.Stop();
        }

        public void FadeOut()
        {
            fadeOut = true;
        }

        void Update()
        {
            if (Enabled)
            {
                timer.Update();

                // The timer is reset as soon as it completes, so the countdown is ready for the
                // next run.
                if (timer.isComplete)
                {
                    FadeOut();
                    timer.Reset();
                }
            }
            else return;


            if (fadeOut)
            {

                time += Time.deltaTime;

                // With fadeTime 2, half a second in gives inter 0.25, so volume is 0.75 of
                // startValue and each emission 0.75 of its starting rate.
                float inter = time / fadeTime;

                if (inter < 1)
                {

                    audioSource.volume = startValue + inter * (endValue - startValue);

                    for (int i = 0; i < particeSystems.Count; i++)
                    {
                        particeSystems[i].emissionRate = initalEmissionRate[i] + inter * (0 - initalEmissionRate[i]);
                    }

                }
                else
                {
                    // fadeOut and time are not reset here; a later Enable resets them and restores
                    // volume and emission before playing again.
                    Enabled = false;
                }
            }
        }
    }
}
