/*
 * Declares a Speed float and Reset/Set pairs for look, sit and circle.
 */
using UnityEngine;


public interface ICorgiACAnimatorParams
{
	Animator TheAnimator { get; set; }
	float Speed { get; set; } //-F-//
	void ResetLook();
	void SetLook();
	void ResetSit();
	void SetSit();
	void ResetCircle();
	void SetCircle();
}
