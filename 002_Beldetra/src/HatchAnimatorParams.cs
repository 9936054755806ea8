/*
 * Exposes one bool, OpenHatch, which keeps its value on the Animator until it is set again.
 */
using UnityEngine;

public class HatchAnimatorParams : IHatchAnimatorParams
{
    public Animator TheAnimator { get; set; }

    public bool OpenHatch
    {
        get { return TheAnimator.GetBool("OpenHatch"); }
        set { TheAnimator.SetBool("OpenHatch", value); }
    }
}
