/*
 * Button action that stacks four timed camera shakes, plays the fuel voice line and launches the
 * debris. The shakes add 6 at once, then fall by 3 after 0.2 s and by 1 each at 0.3, 0.4 and 0.5
 * s.
 */
using UnityEngine;
using Beldetra.CockpitSimulator;

namespace Beldetra.CockpitSimulator
{
    public class JettisonFuelPods : ButtonActionAbstract
    {
        public Debris fuelPods;

        public Monitor monitor;

        public override void OnAction()
        {
            CSCameraManager.DoCameraShake(3, .2f);
            CSCameraManager.DoCameraShake(1, .3f);
            CSCameraManager.DoCameraShake(1, .4f);
            CSCameraManager.DoCameraShake(1, .5f);

            CockpitSimulatorManager.PlayVoice(CockpitSimulatorManager.Voice.primaryfuel);

            fuelPods.Launch();
        }

    }
}
