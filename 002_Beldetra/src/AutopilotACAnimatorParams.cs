/*
 * Stores an Animator reference and offers no parameter accessors at all.
 */
using UnityEngine;

public class AutopilotACAnimatorParams : IAutopilotACAnimatorParams
{	
	public AutopilotACAnimatorParams(){}
	
	public Animator TheAnimator
	{
		get; set;
	}
}
