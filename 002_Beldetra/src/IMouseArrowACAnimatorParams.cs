/*
 * Declares an In bool flag and a Select Reset/Set pair.
 */
using UnityEngine;


public interface IMouseArrowACAnimatorParams
{
	Animator TheAnimator { get; set; }
	bool In { get; set; } //-B-//
	void ResetSelect();
	void SetSelect();
}
