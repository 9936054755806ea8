/*
 * Sets or clears the Salute and Newspaper triggers on an assigned Animator. It uses the same
 * parameter names as NewspaperACAnimatorParams, and each trigger stays pending until it is
 * consumed or reset.
 */
using UnityEngine;


public class OfficeChairACAnimatorParams : IOfficeChairACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Salute  	( Trigger )
	// Setter
	public void ResetSalute()
	{
		TheAnimator.ResetTrigger("Salute");
	}
	
	public void SetSalute()
	{
		TheAnimator.SetTrigger("Salute");
	}
		
		
	// Newspaper  	( Trigger )
	// Setter
	public void ResetNewspaper()
	{
		TheAnimator.ResetTrigger("Newspaper");
	}
	
	public void SetNewspaper()
	{
		TheAnimator.SetTrigger("Newspaper");
	}
		
}
