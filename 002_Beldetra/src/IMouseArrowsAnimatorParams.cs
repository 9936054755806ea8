/*
 * Declares an Up bool flag and a Hip Reset/Set pair.
 */
using UnityEngine;


public interface IMouseArrowsAnimatorParams
{
	Animator TheAnimator { get; set; }
	bool Up { get; set; } //-B-//
	void ResetHip();
	void SetHip();
}
