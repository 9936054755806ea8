/*
 * Drives an assigned Animator through its Up bool and Hip trigger. Up keeps its value until it is
 * written again, while Hip stays pending until it is consumed or ResetHip clears it.
 */
using UnityEngine;


public class MouseArrowsAnimatorParams : IMouseArrowsAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Up  	( Bool )
	// Setter
	public bool Up
	{
		get
		{
			return TheAnimator.GetBool ("Up");
		}
		set
		{
			TheAnimator.SetBool ("Up", value);
		}

	}
	
	// Hip  	( Trigger )
	// Setter
	public void ResetHip()
	{
		TheAnimator.ResetTrigger("Hip");
	}
	
	public void SetHip()
	{
		TheAnimator.SetTrigger("Hip");
	}
		
}
