/*
 * Declares an Animator reference with one Launch Reset/Set pair.
 */
using UnityEngine;


public interface IBigBenACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetLaunch();
	void SetLaunch();
}
