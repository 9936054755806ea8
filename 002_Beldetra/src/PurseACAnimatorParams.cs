/*
 * Sets or clears the Open trigger on an assigned Animator, which TheAnimator must reference before
 * either call.
 */
using UnityEngine;


public class PurseACAnimatorParams : IPurseACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Open  	( Trigger )
	// Setter
	public void ResetOpen()
	{
		TheAnimator.ResetTrigger("Open");
	}
	
	public void SetOpen()
	{
		TheAnimator.SetTrigger("Open");
	}
		
}
