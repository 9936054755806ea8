/*
 * Sets or clears the Scope trigger on an assigned Animator, the same trigger name that
 * PierreSurfaceACAnimatorParams uses on its own animator.
 */
using UnityEngine;


public class TelescopeAnimatorParams : ITelescopeAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Scope  	( Trigger )
	// Setter
	public void ResetScope()
	{
		TheAnimator.ResetTrigger("Scope");
	}
	
	public void SetScope()
	{
		TheAnimator.SetTrigger("Scope");
	}
		
}
