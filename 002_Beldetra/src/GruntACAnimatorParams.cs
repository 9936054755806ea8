/*
 * Exposes one float, Speed, read from and written to the assigned Animator.
 */
using UnityEngine;

public class GruntACAnimatorParams : IGruntACAnimatorParams
{
    public Animator TheAnimator { get; set; }

    public float Speed
    {
        get { return TheAnimator.GetFloat("Speed"); }
        set { TheAnimator.SetFloat("Speed", value); }
    }
}
