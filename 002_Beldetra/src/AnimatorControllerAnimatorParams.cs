/*
 * Exposes the bool parameters "goRight" and "goLeft" of a Unity Animator as properties; the two
 * are independent, so setting one true does not clear the other.
 */
using UnityEngine;

public class AnimatorControllerAnimatorParams : IAnimatorControllerAnimatorParams
{
    public AnimatorControllerAnimatorParams() { }

    public Animator TheAnimator { get; set; }

    public bool GoRight
    {
        get { return TheAnimator.GetBool("goRight"); }
        set { TheAnimator.SetBool("goRight", value); }
    }

    public bool GoLeft
    {
        get { return TheAnimator.GetBool("goLeft"); }
        set { TheAnimator.SetBool("goLeft", value); }
    }
}
