/*
 * Declares an Animator reference with Window and Crash Reset/Set pairs.
 */
using UnityEngine;


public interface ICowAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetWindow();
	void SetWindow();
	void ResetCrash();
	void SetCrash();
}
