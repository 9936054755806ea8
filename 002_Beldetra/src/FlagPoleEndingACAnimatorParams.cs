/*
 * Raises or clears the Hoist trigger on the assigned Animator. Once raised, the trigger stays
 * pending until a transition consumes it.
 */
using UnityEngine;

public class FlagPoleEndingACAnimatorParams : IFlagPoleEndingACAnimatorParams
{
    public Animator TheAnimator { get; set; }

    public void ResetHoist()
    {
        TheAnimator.ResetTrigger("Hoist");
    }

    public void SetHoist()
    {
        TheAnimator.SetTrigger("Hoist");
    }
}
