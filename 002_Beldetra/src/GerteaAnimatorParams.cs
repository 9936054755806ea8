/*
 * Wraps an Animator's MakeTea, idle1 and idle2 triggers. Each Set method raises a trigger, and
 * each Reset method drops it if it is still pending.
 */
using UnityEngine;

public class GerteaAnimatorParams : IGerteaAnimatorParams
{
    public Animator TheAnimator { get; set; }

    public void ResetMakeTea()
    {
        TheAnimator.ResetTrigger("MakeTea");
    }

    public void SetMakeTea()
    {
        TheAnimator.SetTrigger("MakeTea");
    }

    /// <summary>
    /// The string is lower-case idle1 while the methods say Idle1. The string is what has to match
    /// the controller's parameter name.
    /// </summary>
    public void ResetIdle1()
    {
        TheAnimator.ResetTrigger("idle1");
    }

    public void SetIdle1()
    {
        TheAnimator.SetTrigger("idle1");
    }

    public void ResetIdle2()
    {
        TheAnimator.ResetTrigger("idle2");
    }

    public void SetIdle2()
    {
        TheAnimator.SetTrigger("idle2");
    }
}
