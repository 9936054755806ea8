/*
 * Button action that plays the chosen voice line and starts its warning timer through the manager.
 */
using UnityEngine;

namespace Beldetra.CockpitSimulator
{
    public class DisplayWarning : ButtonActionAbstract
    {
        public CockpitSimulatorManager.Voice warning;

        public override void OnAction()
        {
            CockpitSimulatorManager.PlayVoice(warning);
        }

    }
}
