/*
 * Holds only an Animator reference and exposes no parameters.
 */
using UnityEngine;

public class ImperialiseAnimatorParams : IImperialiseAnimatorParams
{
    public Animator TheAnimator { get; set; }
}
