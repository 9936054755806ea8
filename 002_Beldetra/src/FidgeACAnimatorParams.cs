/*
 * Wraps an Animator's Fridge bool and Grab trigger. The bool keeps its value until it is changed,
 * while the trigger clears once a transition consumes it.
 */
using UnityEngine;

public class FidgeACAnimatorParams : IFidgeACAnimatorParams
{
    public Animator TheAnimator { get; set; }

    public bool Fridge
    {
        get { return TheAnimator.GetBool("Fridge"); }
        set { TheAnimator.SetBool("Fridge", value); }
    }

    public void ResetGrab()
    {
        TheAnimator.ResetTrigger("Grab");
    }

    public void SetGrab()
    {
        TheAnimator.SetTrigger("Grab");
    }
}
