/*
 * Declares an Animator reference with one Start Reset/Set pair.
 */
using UnityEngine;


public interface IIntroAnimationACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetStart();
	void SetStart();
}
