/*
 * Declares one TakeFrog Reset/Set pair, shared with the frog interface.
 */
using UnityEngine;


public interface IPrizeDoorACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetTakeFrog();
	void SetTakeFrog();
}
