/*
 * On start, builds the gamepad input map, then starts a coroutine that waits one second.
 */
using System.Collections;

using UnityEngine;

namespace Beldetra.CockpitSimulator
{
    public class MiniGameInit : CockpitSimulatorMono
    {
        public CockpitControlInputMap inputMap;

        protected override void OnStart()
        {
            base.OnStart();
            inputMap.ConstructMap();

            StartCoroutine(StartIntroDialog());
        }

        IEnumerator StartIntroDialog()
        {
            yield return new WaitForSeconds(1);
        }
    }
}
