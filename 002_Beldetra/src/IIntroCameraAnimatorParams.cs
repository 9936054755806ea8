/*
 * Declares Go, Start and Intro Reset/Set pairs on an Animator reference.
 */
using UnityEngine;


public interface IIntroCameraAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetGo();
	void SetGo();
	void ResetStart();
	void SetStart();
	void ResetIntro();
	void SetIntro();
}
