/*
 * Declares one Toaster Reset/Set pair, also present on the English interface.
 */
using UnityEngine;


public interface IPopACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetToaster();
	void SetToaster();
}
