/*
 * A button that does its base toggle, light, sound and action on every press, and raises threat by
 * its threat value only on the first press.
 */
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
    public class AddThreat : Button
    {

        public float threat;

        private bool hasFired = false;
        public override void InteractDown()
        {
            base.InteractDown();

            if (hasFired) return;

            hasFired = true;
            IncreaseThreat(threat);
            StartCoroutine(PlayMumbleNo(1f));

        }

    }
}
