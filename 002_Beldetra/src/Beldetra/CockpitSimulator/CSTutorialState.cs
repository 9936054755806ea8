/*
 * Holds tutorial progress as a bit set of TutorialFlag values. AddState and RemoveState set and
 * clear bits, hasFlag tests them, and DisableTutorials sets every defined flag. OnStart starts
 * ShowHint, which waits delayTime seconds and then ends.
 */
using UnityEngine;
using System.Collections;
using Beldetra.CockpitSimulator;
using System;
using Calratec.Extensions;
using System.Collections.Generic;

namespace Beldetra.CockpitSimulator
{
    public class CSTutorialState : CockpitSimulatorMono
    {
        [Flags]
        public enum TutorialFlag
        {
            Interacted = 1,
        }

        public string NotInteractedText;

        TutorialFlag _stateFlag;

        public bool hasFlag(TutorialFlag state)
        {
            // Enum.HasFlag is true only when every bit in state is set.
            return _stateFlag.HasFlag(state);
        }

        public float delayTime;

        public void DisableTutorials()
        {
            foreach (TutorialFlag flag in Enum.GetValues(typeof(TutorialFlag)))
            {
                AddState(flag);
            }
        }

        public void AddState(TutorialFlag state)
        {
            _stateFlag = _stateFlag | state;
        }

        public void RemoveState (TutorialFlag state)
        {
            _stateFlag = _stateFlag & ~state;
        }

        protected override void OnStart()
        {

            base.OnStart();

            StartCoroutine(ShowHint());
        }

        IEnumerator ShowHint()
        {
            yield return new WaitForSeconds(delayTime);
        }

    }
}
