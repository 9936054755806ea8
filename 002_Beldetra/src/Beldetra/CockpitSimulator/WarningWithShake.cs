/*
 * Button action that plays a voice line and stacks four camera shakes scaled by shakeStrength and
 * length. With both at 1 it matches the fuel-pod jettison, adding 6 shake and removing it between
 * 0.2 and 0.5 s.
 */
using UnityEngine;
using Beldetra.CockpitSimulator;

namespace Beldetra.CockpitSimulator
{
    public class WarningWithShake : ButtonActionAbstract
    {
        public CockpitSimulatorManager.Voice warning;

        public float shakeStrength;
        public float length;
        
        public override void OnAction()
        {
            CockpitSimulatorManager.PlayVoice(warning);
            CSCameraManager.DoCameraShake(3 * shakeStrength, .2f * length);
            CSCameraManager.DoCameraShake(1 * shakeStrength, .3f * length);
            CSCameraManager.DoCameraShake(1 * shakeStrength, .4f * length);
            CSCameraManager.DoCameraShake(1 * shakeStrength, .5f * length);

        }
    }
}
