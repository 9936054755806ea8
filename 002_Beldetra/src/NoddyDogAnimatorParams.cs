/*
 * Drives an assigned Animator through the Panic float and the Poke trigger. Panic is passed
 * through unchecked, while Poke stays pending until it is consumed or ResetPoke clears it.
 */
using UnityEngine;


public class NoddyDogAnimatorParams : INoddyDogAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Panic  	( Float )
	// Setter
	public float Panic
	{
		get
		{
			return TheAnimator.GetFloat ("Panic");
		}
		set
		{
			TheAnimator.SetFloat ("Panic", value);
		}

	}
	
	// Poke  	( Trigger )
	// Setter
	public void ResetPoke()
	{
		TheAnimator.ResetTrigger("Poke");
	}
	
	public void SetPoke()
	{
		TheAnimator.SetTrigger("Poke");
	}
		
}
