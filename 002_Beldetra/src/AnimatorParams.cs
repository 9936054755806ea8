/*
 * Reads and writes the float parameters "HeadAngle" and "HeadTilt" through an IUnityAnimator
 * rather than a concrete Animator, which must be assigned before use.
 */
using UnityEngine;
using UnityWrappers;
public class AnimatorParams : IAnimatorParams
{
    public AnimatorParams() { }

    public IUnityAnimator TheAnimator { get; set; }

    public float HeadAngle
    {
        get { return TheAnimator.GetFloat("HeadAngle"); }
        set { TheAnimator.SetFloat("HeadAngle", value); }
    }

    public float HeadTilt
    {
        get { return TheAnimator.GetFloat("HeadTilt"); }
        set { TheAnimator.SetFloat("HeadTilt", value); }
    }
}
