/*
 * Stores the Animator to drive but defines no parameter accessors.
 */
using UnityEngine;

public class EndScreenAnimAnimatorParams : IEndScreenAnimAnimatorParams
{	
	public EndScreenAnimAnimatorParams(){}
	
	public Animator TheAnimator
	{
		get; set;
	}
}
