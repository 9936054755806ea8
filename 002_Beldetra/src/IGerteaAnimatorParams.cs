/*
 * Declares MakeTea, Idle1 and Idle2 Reset/Set pairs with an Animator reference.
 */
using UnityEngine;


public interface IGerteaAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetMakeTea();
	void SetMakeTea();
	void ResetIdle1();
	void SetIdle1();
	void ResetIdle2();
	void SetIdle2();
}
