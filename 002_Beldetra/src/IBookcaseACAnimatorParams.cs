/*
 * Declares an Animator with one Bookcase Reset/Set pair, also on the guard interface.
 */
using UnityEngine;


public interface IBookcaseACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetBookcase();
	void SetBookcase();
}
