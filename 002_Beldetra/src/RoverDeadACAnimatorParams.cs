/*
 * Sets or clears the TakeRock trigger on an assigned Animator. A pending trigger lasts until a
 * transition consumes it.
 */
using UnityEngine;


public class RoverDeadACAnimatorParams : IRoverDeadACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// TakeRock  	( Trigger )
	// Setter
	public void ResetTakeRock()
	{
		TheAnimator.ResetTrigger("TakeRock");
	}
	
	public void SetTakeRock()
	{
		TheAnimator.SetTrigger("TakeRock");
	}
		
}
