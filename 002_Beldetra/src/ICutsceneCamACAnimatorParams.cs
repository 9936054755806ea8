/*
 * Declares an Animator reference with one Antoine Reset/Set pair.
 */
using UnityEngine;


public interface ICutsceneCamACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetAntoine();
	void SetAntoine();
}
