/*
 * Sets or clears the SittingSofa and TakePurse triggers on an assigned Animator. Each stays
 * pending after its Set call until a transition consumes it or its Reset call clears it.
 */
using UnityEngine;


public class SofaACAnimatorParams : ISofaACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// SittingSofa  	( Trigger )
	// Setter
	public void ResetSittingSofa()
	{
		TheAnimator.ResetTrigger("SittingSofa");
	}
	
	public void SetSittingSofa()
	{
		TheAnimator.SetTrigger("SittingSofa");
	}
		
		
	// TakePurse  	( Trigger )
	// Setter
	public void ResetTakePurse()
	{
		TheAnimator.ResetTrigger("TakePurse");
	}
	
	public void SetTakePurse()
	{
		TheAnimator.SetTrigger("TakePurse");
	}
		
}
