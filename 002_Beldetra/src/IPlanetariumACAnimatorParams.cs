/*
 * Declares a settable Animator reference and no other members at all.
 */
using UnityEngine;


public interface IPlanetariumACAnimatorParams
{
	Animator TheAnimator { get; set; }
}
