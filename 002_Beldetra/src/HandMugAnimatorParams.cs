/*
 * Raises or clears the HandMug trigger on the assigned Animator.
 */
using UnityEngine;

public class HandMugAnimatorParams : IHandMugAnimatorParams
{
    public Animator TheAnimator { get; set; }

    public void ResetHandMug()
    {
        TheAnimator.ResetTrigger("HandMug");
    }

    public void SetHandMug()
    {
        TheAnimator.SetTrigger("HandMug");
    }
}
