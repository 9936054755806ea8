/*
 * Declares an Animator reference with one Button Reset/Set pair.
 */
using UnityEngine;


public interface IPlatterACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetButton();
	void SetButton();
}
