/*
 * Sets or clears the RC trigger of an assigned Animator. The method names say Rc, but the
 * parameter string stays RC.
 */
using UnityEngine;


public class RCcontrollerACAnimatorParams : IRCcontrollerACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// RC  	( Trigger )
	// Setter
	public void ResetRc()
	{
		TheAnimator.ResetTrigger("RC");
	}
	
	public void SetRc()
	{
		TheAnimator.SetTrigger("RC");
	}
		
}
