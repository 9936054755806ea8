/*
 * Base for effects a cockpit button triggers. PerformAction raises the manager's warning value by
 * threatIncrease, sets its end delay and then runs the subclass OnAction. With OneShot set, only
 * the first call does anything.
 */
using UnityEngine;

namespace Beldetra.CockpitSimulator
{
    public abstract class ButtonActionAbstract : CockpitSimulatorMono
    {
        public bool OneShot;

        public float DelayBeforeEndingMinigame;

        public float threatIncrease;

        bool _canBeFired = true;


        public void PerformAction()
        {
            if(_canBeFired)
            {
                if(OneShot)
                {
                    _canBeFired = false;
                }

                CockpitSimulatorManager.IncreaseWarningLevel(threatIncrease);
                // Overwrites rather than adds, so the last action fired decides how long the
                // manager waits once it is ready to end.
                CockpitSimulatorManager.DelayBeforeEnding = DelayBeforeEndingMinigame;

                OnAction();
            }

        }

        public abstract void OnAction();

    }
}
