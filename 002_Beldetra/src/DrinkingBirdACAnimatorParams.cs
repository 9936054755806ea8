/*
 * Holds an Animator reference and exposes no parameters or triggers.
 */
using UnityEngine;

public class DrinkingBirdACAnimatorParams : IDrinkingBirdACAnimatorParams
{	
	public DrinkingBirdACAnimatorParams(){}
	
	public Animator TheAnimator
	{
		get; set;
	}
}
