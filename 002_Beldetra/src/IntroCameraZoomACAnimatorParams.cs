/*
 * Holds only an Animator reference and exposes no parameters.
 */
using UnityEngine;

public class IntroCameraZoomACAnimatorParams : IIntroCameraZoomACAnimatorParams
{
    public Animator TheAnimator { get; set; }
}
