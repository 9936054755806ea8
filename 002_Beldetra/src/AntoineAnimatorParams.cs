/*
 * Holds only an Animator reference; no parameters are exposed through it.
 */
using UnityEngine;

public class AntoineAnimatorParams : IAntoineAnimatorParams
{
	public AntoineAnimatorParams(){}
	
	public Animator TheAnimator
	{
		get; set;
	}
}
