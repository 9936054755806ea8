/*
 * Declares an Animator reference with one Point Reset/Set pair.
 */
using UnityEngine;


public interface IMouseDestAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetPoint();
	void SetPoint();
}
