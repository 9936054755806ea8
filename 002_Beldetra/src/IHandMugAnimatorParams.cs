/*
 * Declares an Animator reference with one HandMug Reset/Set pair.
 */
using UnityEngine;


public interface IHandMugAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetHandMug();
	void SetHandMug();
}
