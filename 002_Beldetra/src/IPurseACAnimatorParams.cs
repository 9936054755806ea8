/*
 * Declares an Animator reference with one Open Reset/Set pair.
 */
using UnityEngine;


public interface IPurseACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetOpen();
	void SetOpen();
}
