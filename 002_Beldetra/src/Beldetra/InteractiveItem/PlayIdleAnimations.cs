/*
 * Fires a random idle trigger on an animator at random intervals. Update adds frame time until
 * waitTime is reached. If the base layer is then in a state named Idle, it fires "idle" plus a
 * number from 1 to idleAnimations. Either way it resets the timer and draws a new wait between
 * minWaitTime and maxWaitTime. OnPause and OnResume stop and restart the timer.
 */
using UnityEngine;

namespace Beldetra.InteractiveItem
{
    public class PlayIdleAnimations : MonoBehaviour
    {
        public Animator animator;

        public float minWaitTime;
        public float maxWaitTime;
        public int idleAnimations;

        public void PlayIdle(int value)
        {
            animator.SetTrigger("idle" + value);
        }

        private float time;
        private float waitTime;

        private bool paused;

        void Update()
        {
            if (paused)
            {
                return;
            }

            // waitTime starts at 0, so the first unpaused Update goes straight to the else branch
            // and may fire a trigger at once.
            if (time < waitTime)
            {
                time += Time.deltaTime;
            }  else
            {
                // Outside Idle the trigger is skipped but the timer still resets, so the next try
                // waits a full new interval.
                if (animator.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
                {
                    // The int overload excludes its upper bound, so with idleAnimations 3 the
                    // value is 1, 2 or 3, giving idle1 to idle3.
                    PlayIdle(Random.Range(1, idleAnimations + 1));
                }
                time = 0.0f;
                waitTime = Random.Range(minWaitTime, maxWaitTime);
            }
        }


        protected virtual void OnPause()
        {
            paused = true;
        }

        protected virtual void OnResume()
        {
            paused = false;
        }
    }
}
