/*
 * Declares a Panic float and a Poke Reset/Set pair on an Animator.
 */
using UnityEngine;


public interface INoddyDogAnimatorParams
{
	Animator TheAnimator { get; set; }
	float Panic { get; set; } //-F-//
	void ResetPoke();
	void SetPoke();
}
