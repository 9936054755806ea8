/*
 * Sets or clears the Point trigger on an assigned Animator, which TheAnimator must reference
 * before either method is called.
 */
using UnityEngine;


public class MouseDestAnimatorParams : IMouseDestAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Point  	( Trigger )
	// Setter
	public void ResetPoint()
	{
		TheAnimator.ResetTrigger("Point");
	}
	
	public void SetPoint()
	{
		TheAnimator.SetTrigger("Point");
	}
		
}
