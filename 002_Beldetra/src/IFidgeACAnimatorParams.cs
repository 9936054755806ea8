/*
 * Declares a Fridge bool and a Grab Reset/Set pair on an Animator.
 */
using UnityEngine;


public interface IFidgeACAnimatorParams
{
	Animator TheAnimator { get; set; }
	bool Fridge { get; set; } //-B-//
	void ResetGrab();
	void SetGrab();
}
