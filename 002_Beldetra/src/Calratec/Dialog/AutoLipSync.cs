/*
 * Moves a character's jaw from the loudness of an AudioSource by writing an Animator float. Play
 * sets Enabled, which also turns on the animator's "AutoJaw" bool, and restarts the source with
 * the new clip. Each FixedUpdate then averages 64 output samples, maps that average through
 * CalcVolume and eases a smoothed value into the "Jaw" parameter.
 */
using UnityEngine;

namespace Calratec.Dialog
{
    public class AutoLipSync : MonoBehaviour
    {
        public AudioSource silentAudioSource;

        public AnimationCurve curve;

        bool enabled = false;
        public Animator animator;

        Transform jawBone;

        private float volume;
        private float output;
        public float rotationFactor = 10f;

        private float[] array;

        /// <summary>
        /// Hysteresis step: the target volume changes only when a new reading differs from it by
        /// more than this. A held level of 0.50 ignores a reading of 0.52 but takes one of 0.55.
        /// </summary>
        private float bin = 0.04f;
        /// <summary>
        /// Number of samples read per step; Awake sizes the buffer to it.
        /// </summary>
        private int width = 64;


        void Awake()
        {
            array = new float[width];
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                // Keeps the animator's "AutoJaw" bool in step with this flag; with no animator,
                // only the flag changes.
                AutoJaw = value;
                enabled = value;
            }

        }

        public float Jaw
        {
            get
            {
                if (animator == null)
                {
                    return 0f;
                }

                return animator.GetFloat("Jaw");
            }
            set
            {
                if (animator != null)
                {
                    animator.SetFloat("Jaw", value);
                }
            }
        }

        public bool AutoJaw
        {
            get
            {
                if (animator == null)
                {
                    return false;
                }

                return animator.GetBool("AutoJaw");
            }
            set
            {
                if (animator != null)
                {
                    animator.SetBool("AutoJaw", value);
                }
            }
        }

        public void Play(AudioClip clip)
        {
            Enabled = true;
            silentAudioSource.Stop();
            silentAudioSource.clip = clip;
            silentAudioSource.Play();
        }

        void FixedUpdate()
        {
            if (enabled)
            {
                if (silentAudioSource.isPlaying)
                {
                    // Fills the buffer with the most recent samples of channel 0; the mean of
                    // their absolute values is the loudness estimate.
                    silentAudioSource.GetOutputData(array, 0);
                    float a = 0;
                    for (int i = 0; i < width; i++)
                    {
                        float wavePeak = Mathf.Abs(array[i]);
                        a += wavePeak;
                    }
                    a /= width;
                    if (Mathf.Abs(CalcVolume(a) - volume) > bin)
                    {
                        volume = CalcVolume(a);
                    }
                    // Eases the output a fraction deltaTime × |rotationFactor| of the way toward
                    // the target. With a 0.02 s step and the default of 10, each step covers 20%
                    // of the gap; a negative rotationFactor acts like a positive one.
                    output = Mathf.Lerp(output, volume, Time.deltaTime * Mathf.Abs(rotationFactor));
                    Jaw = output;
                }
                else
                {
                    // Once the clip stops, the jaw value drops straight to 0. Enabled stays true,
                    // so a later Play resumes without further setup.
                    output = 0;
                }

                Jaw = output;
            }
        }

        private float CalcVolume(float input)
        {
            // Scales the mean amplitude by 15 and clamps it to 0–1 before the curve: a mean of
            // 0.04 gives 0.6, and any mean above about 0.067 gives 1.
            float level = Mathf.Clamp01(input * 15);
            level = curve.Evaluate(level);
            return level;
        }
    }
}
