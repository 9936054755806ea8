/*
 * Declares an Animator reference with one MenuUp bool flag.
 */
using UnityEngine;


public interface IMainMenuACAnimatorParams
{
	Animator TheAnimator { get; set; }
	bool MenuUp { get; set; } //-B-//
}
