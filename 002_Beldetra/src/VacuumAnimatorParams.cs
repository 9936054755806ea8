/*
 * Sets or clears two separate triggers, Vacuum and NoVacuum, on an assigned Animator. Setting one
 * does not affect the other, and each stays pending until it is consumed or reset.
 */
using UnityEngine;


public class VacuumAnimatorParams : IVacuumAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Vacuum  	( Trigger )
	// Setter
	public void ResetVacuum()
	{
		TheAnimator.ResetTrigger("Vacuum");
	}
	
	public void SetVacuum()
	{
		TheAnimator.SetTrigger("Vacuum");
	}
		
		
	// NoVacuum  	( Trigger )
	// Setter
	public void ResetNoVacuum()
	{
		TheAnimator.ResetTrigger("NoVacuum");
	}
	
	public void SetNoVacuum()
	{
		TheAnimator.SetTrigger("NoVacuum");
	}
		
}
