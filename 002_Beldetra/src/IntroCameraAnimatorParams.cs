/*
 * Wraps an Animator's go, start and intro triggers, each with a Set method that raises it and a
 * Reset method that clears it.
 */
using UnityEngine;

public class IntroCameraAnimatorParams : IIntroCameraAnimatorParams
{
    public Animator TheAnimator { get; set; }

    /// <summary>
    /// The trigger strings are lower-case, so they differ in case from the method names, and the
    /// strings are what have to match the controller.
    /// </summary>
    public void ResetGo()
    {
        TheAnimator.ResetTrigger("go");
    }

    public void SetGo()
    {
        TheAnimator.SetTrigger("go");
    }

    public void ResetStart()
    {
        TheAnimator.ResetTrigger("start");
    }

    public void SetStart()
    {
        TheAnimator.SetTrigger("start");
    }

    public void ResetIntro()
    {
        TheAnimator.ResetTrigger("intro");
    }

    public void SetIntro()
    {
        TheAnimator.SetTrigger("intro");
    }
}
