/*
 * Sets or clears the single "Launch" trigger on the assigned Animator; a set trigger stays pending
 * until a transition consumes it.
 */
using UnityEngine;

public class BigBenACAnimatorParams : IBigBenACAnimatorParams
{
    public BigBenACAnimatorParams() { }

    public Animator TheAnimator
    {
        get; set;
    }

    public void ResetLaunch()
    {
        TheAnimator.ResetTrigger("Launch");
    }

    public void SetLaunch()
    {
        TheAnimator.SetTrigger("Launch");
    }
}
