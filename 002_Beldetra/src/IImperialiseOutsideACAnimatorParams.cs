/*
 * Declares an Open bool and a Landing Reset/Set pair on an Animator.
 */
using UnityEngine;


public interface IImperialiseOutsideACAnimatorParams
{
	Animator TheAnimator { get; set; }
	bool Open { get; set; } //-B-//
	void ResetLanding();
	void SetLanding();
}
