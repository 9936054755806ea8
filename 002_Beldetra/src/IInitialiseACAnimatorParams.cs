/*
 * Declares only a settable Animator reference, with no parameter members.
 */
using UnityEngine;


public interface IInitialiseACAnimatorParams
{
	Animator TheAnimator { get; set; }
}
