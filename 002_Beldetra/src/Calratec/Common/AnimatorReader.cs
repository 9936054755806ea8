/*
 * Reads playback state from a wrapped Unity Animator, one layer at a time: the full-path hashes of
 * the current and next states, whether a transition is running, a state name matched from a list
 * passed in by the caller, and a normalized time.
 */
using System;
using System.Collections.Generic;
using Calratec.Signals;
using UnityEngine;

namespace Calratec.Common
{
    public class AnimatorReader
    {
        public readonly Animator TheAnimator;

        public AnimatorReader(Animator theAnimator)
        {
            TheAnimator = theAnimator;
        }

        public int GetNowStateHash(int layer = 0)
        {
            return TheAnimator.GetCurrentAnimatorStateInfo(layer).fullPathHash;
        }


        public int GetNextTransitionStateHash(int layer = 0)
        {
            return TheAnimator.GetNextAnimatorStateInfo(layer).fullPathHash;
        }

        public bool isTransition(int layer = 0)
        {
            return TheAnimator.IsInTransition(layer);
        }
        /// <summary>
        /// Compares each listed state's GetNameHash with the current full-path hash and keeps the
        /// last match. If nothing matches, or the list is empty, it returns string.Empty.
        /// </summary>
        public string GetNowStateName(int layer, List<SignalStateMachineState> states)
        {
            string stateName = string.Empty;

            states.ForEach(x =>
            {
                 if (x.GetNameHash() == GetNowStateHash(layer))
                 {
                     stateName = x.GetName();
                 }
            });

            return stateName;
        }

        /// <summary>
        /// While the layer is moving into the state whose full-path hash equals nameHash, this
        /// returns that destination's normalizedTime. In every other case it returns the current
        /// state's normalizedTime.
        /// </summary>
        public float GetStateTime(int layer, int nameHash = 0)
        {

            if (TheAnimator.IsInTransition(layer))
            {
                var nextTransition = TheAnimator.GetNextAnimatorStateInfo(layer);
                if (nextTransition.fullPathHash.Equals(nameHash))
                {
                    var nextTime = TheAnimator.GetNextAnimatorStateInfo (layer);
                    return nextTime.normalizedTime;
                }
            }

            return TheAnimator.GetCurrentAnimatorStateInfo (layer).normalizedTime;
        }


    }
}
