/*
 * Sets or clears the Traytable trigger on an assigned Animator, which TheAnimator must reference
 * before either call.
 */
using UnityEngine;


public class TraytableAnimatorParams : ITraytableAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Traytable  	( Trigger )
	// Setter
	public void ResetTraytable()
	{
		TheAnimator.ResetTrigger("Traytable");
	}
	
	public void SetTraytable()
	{
		TheAnimator.SetTrigger("Traytable");
	}
		
}
