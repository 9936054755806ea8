/*
 * Sets or clears three separate triggers, Spit, Spill and Splash, on an assigned Animator. Setting
 * one does not affect the others, and each stays pending until a transition consumes it or its
 * Reset method clears it.
 */
using UnityEngine;


public class SpitAnimatorParams : ISpitAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Spit  	( Trigger )
	// Setter
	public void ResetSpit()
	{
		TheAnimator.ResetTrigger("Spit");
	}
	
	public void SetSpit()
	{
		TheAnimator.SetTrigger("Spit");
	}
		
		
	// Spill  	( Trigger )
	// Setter
	public void ResetSpill()
	{
		TheAnimator.ResetTrigger("Spill");
	}
	
	public void SetSpill()
	{
		TheAnimator.SetTrigger("Spill");
	}
		
		
	// Splash  	( Trigger )
	// Setter
	public void ResetSplash()
	{
		TheAnimator.ResetTrigger("Splash");
	}
	
	public void SetSplash()
	{
		TheAnimator.SetTrigger("Splash");
	}
		
}
