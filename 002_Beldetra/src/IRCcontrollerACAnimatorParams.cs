/*
 * Declares an Animator reference with one Rc Reset/Set pair.
 */
using UnityEngine;


public interface IRCcontrollerACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetRc();
	void SetRc();
}
