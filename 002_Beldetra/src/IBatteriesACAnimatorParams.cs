/*
 * Declares an Animator reference with Cupboard and Idle Reset/Set pairs.
 */
using UnityEngine;


public interface IBatteriesACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetCupboard();
	void SetCupboard();
	void ResetIdle();
	void SetIdle();
}
