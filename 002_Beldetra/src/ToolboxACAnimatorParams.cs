/*
 * Sets or clears the Toolbox trigger on an assigned Animator. A set trigger waits until a
 * transition consumes it.
 */
using UnityEngine;


public class ToolboxACAnimatorParams : IToolboxACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Toolbox  	( Trigger )
	// Setter
	public void ResetToolbox()
	{
		TheAnimator.ResetTrigger("Toolbox");
	}
	
	public void SetToolbox()
	{
		TheAnimator.SetTrigger("Toolbox");
	}
		
}
