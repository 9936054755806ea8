/*
 * Holds only an Animator reference and exposes no parameters.
 */
using UnityEngine;

public class ImperialiseACAnimatorParams : IImperialiseACAnimatorParams
{
    public Animator TheAnimator { get; set; }
}
