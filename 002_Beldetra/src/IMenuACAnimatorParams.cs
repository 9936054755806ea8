/*
 * Declares an Animator reference with one Menu bool flag.
 */
using UnityEngine;


public interface IMenuACAnimatorParams
{
	Animator TheAnimator { get; set; }
	bool Menu { get; set; } //-B-//
}
