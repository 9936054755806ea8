/*
 * Declares an Animator reference with one Explode Reset/Set pair.
 */
using UnityEngine;


public interface IPlaneExplodeACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetExplode();
	void SetExplode();
}
