/*
 * A Button variant whose press plays the click and calls its action every time, skipping Button's
 * on toggle, OneShot flag and minigame-over check. Each frame it feeds the warning value to the
 * animator's Panic parameter.
 */
using UnityEngine;

namespace Beldetra.CockpitSimulator
{
    public class NoddingDog : Button
    {
        public Animator animator;

        public override void InPosition()
        {
            audioSource.volume = Beldetra.AudioSystem.AudioManager.Instance.soundEffectVolume;
            audioSource.pitch = Random.Range(0.9f, 1.1f);
            if (buttonAudio != null && buttonAudio.Length > 0)
            {
                audioSource.PlayOneShot(buttonAudio[Random.Range(0, buttonAudio.Length)]);
            }
            action.PerformAction();
        }


        void Update ()
        {
            animator.SetFloat("Panic", CockpitSimulatorManager.WarningValue);
        }
    }
}
