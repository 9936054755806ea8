/*
 * Exposes only the Animator, with a getter and a setter, to implementers.
 */
using UnityEngine;

public interface IAledShipACAnimatorParams
{
	Animator TheAnimator {get; set;}
}
