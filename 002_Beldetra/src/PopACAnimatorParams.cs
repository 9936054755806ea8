/*
 * Sets or clears the Toaster trigger on an assigned Animator, and ResetToaster cancels a trigger
 * that has not yet been consumed.
 */
using UnityEngine;


public class PopACAnimatorParams : IPopACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Toaster  	( Trigger )
	// Setter
	public void ResetToaster()
	{
		TheAnimator.ResetTrigger("Toaster");
	}
	
	public void SetToaster()
	{
		TheAnimator.SetTrigger("Toaster");
	}
		
}
