/*
 * Declares an Animator reference with a single Start Reset/Set pair.
 */
using UnityEngine;


public interface ICameraMovementACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetStart();
	void SetStart();
}
