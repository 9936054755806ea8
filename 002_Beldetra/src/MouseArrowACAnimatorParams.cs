/*
 * Drives an assigned Animator through its In bool and Select trigger. In keeps its value until it
 * is written again, while Select stays pending until it is consumed or reset.
 */
using UnityEngine;


public class MouseArrowACAnimatorParams : IMouseArrowACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// In  	( Bool )
	// Setter
	public bool In
	{
		get
		{
			return TheAnimator.GetBool ("In");
		}
		set
		{
			TheAnimator.SetBool ("In", value);
		}

	}
	
	// Select  	( Trigger )
	// Setter
	public void ResetSelect()
	{
		TheAnimator.ResetTrigger("Select");
	}
	
	public void SetSelect()
	{
		TheAnimator.SetTrigger("Select");
	}
		
}
