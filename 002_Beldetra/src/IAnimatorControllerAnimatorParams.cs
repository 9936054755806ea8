/*
 * Declares an Animator reference with two bool flags, GoRight and GoLeft.
 */
using UnityEngine;


public interface IAnimatorControllerAnimatorParams
{
	Animator TheAnimator { get; set; }
	bool GoRight { get; set; } //-B-//
	bool GoLeft { get; set; } //-B-//
}
