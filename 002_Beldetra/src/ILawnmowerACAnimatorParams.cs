/*
 * Declares an Animator reference with one Mo Reset/Set pair.
 */
using UnityEngine;


public interface ILawnmowerACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetMo();
	void SetMo();
}
