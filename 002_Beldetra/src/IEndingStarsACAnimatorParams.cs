/*
 * Declares Go, Start and Intro pairs, the same set as the intro camera.
 */
using UnityEngine;


public interface IEndingStarsACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetGo();
	void SetGo();
	void ResetStart();
	void SetStart();
	void ResetIntro();
	void SetIntro();
}
