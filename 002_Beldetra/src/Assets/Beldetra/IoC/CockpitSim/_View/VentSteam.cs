/*
 * VentSteam starts and stops its audio with the particle effect. VentSteamButton enables it on the
 * first VentSteam interaction signal, along with a mumble and a threat increase of 1.
 */
using UnityEngine;
using Assets.Beldetra.IoC.CockpitSim.Common;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
    public class VentSteam : Calratec.Scripts.ParticleEffectEnabler
    {
        public AudioSource audioSource;

        public override void Enable()
        {
            base.Enable();
            audioSource.Play();
        }

        public override void Disable()
        {
            base.Disable();
            audioSource.Stop();
        }
    }

    public class VentSteamButton : ReactionObj
    {

        public VentSteam steam;

        private bool hasFired = false;

        [PostConstruct(2)]
		public void OnConstruct2()
		{
            TheInteractionSignals.VentSteam.AddListener(Interact);
		}

        protected override void OnDestroy()
        {
           base.OnDestroy();
            TheInteractionSignals.VentSteam.RemoveListener(Interact);
        }

        public void Interact(bool IsOn)
        {
            // Only the first signal counts; unlike OxygenVent, nothing in these classes fades or
            // turns this steam off again.
            if (hasFired) return;

            hasFired = true;
            steam.Enabled = true;
            StartCoroutine(PlayMumbleNo(1f));
            IncreaseThreat(1f);
        }
    }

}
