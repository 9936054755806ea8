/*
 * Sets or clears the Button trigger on an assigned Animator, which TheAnimator must reference
 * before use.
 */
using UnityEngine;


public class PlatterACAnimatorParams : IPlatterACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Button  	( Trigger )
	// Setter
	public void ResetButton()
	{
		TheAnimator.ResetTrigger("Button");
	}
	
	public void SetButton()
	{
		TheAnimator.SetTrigger("Button");
	}
		
}
