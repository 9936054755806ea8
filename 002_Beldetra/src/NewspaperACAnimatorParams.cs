/*
 * Sets or clears two separate triggers, Salute and Newspaper, on an assigned Animator. Each stays
 * pending until a transition consumes it, so its Reset method cancels one that was set but not yet
 * used.
 */
using UnityEngine;


public class NewspaperACAnimatorParams : INewspaperACAnimatorParams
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
