/*
 * Raises or clears the Start trigger on the assigned Animator.
 */
using UnityEngine;

public class IntroAnimationACAnimatorParams : IIntroAnimationACAnimatorParams
{
    public Animator TheAnimator { get; set; }

    public void ResetStart()
    {
        TheAnimator.ResetTrigger("Start");
    }

    public void SetStart()
    {
        TheAnimator.SetTrigger("Start");
    }
}
