/*
 * Holds only an Animator reference and exposes no parameters.
 */
using UnityEngine;

public class InitialiseACAnimatorParams : IInitialiseACAnimatorParams
{
    public Animator TheAnimator { get; set; }
}
