/*
 * Exposes the single float parameter Speed and forwards each read and write to the assigned
 * Animator.
 */
using UnityEngine;

public class FemkirkACAnimatorParams : IFemkirkACAnimatorParams
{
    public Animator TheAnimator { get; set; }

    public float Speed
    {
        get { return TheAnimator.GetFloat("Speed"); }
        set { TheAnimator.SetFloat("Speed", value); }
    }
}
