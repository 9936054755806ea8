/*
 * Declares an Animator reference with one OpenHatch bool flag.
 */
using UnityEngine;


public interface IHatchAnimatorParams
{
	Animator TheAnimator { get; set; }
	bool OpenHatch { get; set; } //-B-//
}
