/*
 * Sets or clears the lower-case bad trigger on an assigned Animator, which TheAnimator must
 * reference first.
 */
using UnityEngine;


public class ScreenAnimsACAnimatorParams : IScreenAnimsACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// bad  	( Trigger )
	// Setter
	public void ResetBad()
	{
		TheAnimator.ResetTrigger("bad");
	}
	
	public void SetBad()
	{
		TheAnimator.SetTrigger("bad");
	}
		
}
