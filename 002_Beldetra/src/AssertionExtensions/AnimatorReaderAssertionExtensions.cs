/*
 * Coroutine assertions that poll an AnimatorReader's current state hash once per frame. They fail
 * through IntegrationTest.Fail if the animator hasn't entered, or hasn't left, the given state
 * within timeTilFail seconds.
 */
using System.Collections;
using Calratec.Common;
using Calratec.Signals;
using UnityEngine;

namespace AssertionExtensions
{
    public static class AnimatorReaderAssertionExtensions
    {
        public static IEnumerator AssertStateEntered(this AnimatorReader animatorReader,SignalStateMachineState state,float timeTilFail)
        {
            // i sums Time.deltaTime, so timeTilFail is in seconds: at 0.02s per frame, a value of
            // 1 allows about 50 checks.
            for (float i = 0; i < timeTilFail; i += Time.deltaTime)
            {
                if (state.IsState(animatorReader.GetNowStateHash()))
                    break;

                yield return new WaitForEndOfFrame();
            }

            // The state is read again after the loop, so a break and a timeout both end here; only
            // this final reading decides failure.
            if(!state.IsState(animatorReader.GetNowStateHash()))
                IntegrationTest.Fail(animatorReader.TheAnimator.name + " Did Not Reach " + state.GetName());

        }

        public static IEnumerator AssertStateExit(this AnimatorReader animatorReader, SignalStateMachineState state, float timeTilFail)
        {
            for (float i = 0; i < timeTilFail; i += Time.deltaTime)
            {
                if (!state.IsState(animatorReader.GetNowStateHash()))
                    break;

                yield return new WaitForEndOfFrame();
            }

            if (state.IsState(animatorReader.GetNowStateHash()))
                IntegrationTest.Fail(animatorReader.TheAnimator.name + " Did Not Exit " + state.GetName());
        }
    }
}
