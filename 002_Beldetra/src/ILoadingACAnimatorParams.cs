/*
 * Declares an Animator reference with one Loaded Reset/Set pair.
 */
using UnityEngine;


public interface ILoadingACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetLoaded();
	void SetLoaded();
}
