/*
 * Declares an Animator reference with one Hoist Reset/Set pair.
 */
using UnityEngine;


public interface IFlagPoleEndingACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetHoist();
	void SetHoist();
}
