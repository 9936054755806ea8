/*
 * Keeps an Animator reference only; there are no parameter members.
 */
using UnityEngine;

public class CreditsACAnimatorParams : ICreditsACAnimatorParams
{	
	public CreditsACAnimatorParams(){}
	
	public Animator TheAnimator
	{
		get; set;
	}
}
