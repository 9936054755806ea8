/*
 * Declares an Animator reference with a single Speed float parameter.
 */
using UnityEngine;


public interface IJohnsonACAnimatorParams
{
	Animator TheAnimator { get; set; }
	float Speed { get; set; } //-F-//
}
