/*
 * Sets or clears the TakeFrog trigger on an assigned Animator. A set trigger waits until a
 * transition consumes it.
 */
using UnityEngine;


public class PrizeDoorACAnimatorParams : IPrizeDoorACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// TakeFrog  	( Trigger )
	// Setter
	public void ResetTakeFrog()
	{
		TheAnimator.ResetTrigger("TakeFrog");
	}
	
	public void SetTakeFrog()
	{
		TheAnimator.SetTrigger("TakeFrog");
	}
		
}
