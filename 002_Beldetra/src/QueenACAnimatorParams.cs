/*
 * Drives an assigned Animator through one float, Speed, and four triggers: Button, Turn, Start and
 * Continue. Speed is passed through unchanged and keeps its value. Each trigger stays pending
 * after its Set call until a transition consumes it or its Reset call clears it, and TheAnimator
 * must be assigned before any member is used.
 */
using UnityEngine;


public class QueenACAnimatorParams : IQueenACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Speed  	( Float )
	// Setter
	public float Speed
	{
		get
		{
			return TheAnimator.GetFloat ("Speed");
		}
		set
		{
			TheAnimator.SetFloat ("Speed", value);
		}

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
		
		
	// Turn  	( Trigger )
	// Setter
	public void ResetTurn()
	{
		TheAnimator.ResetTrigger("Turn");
	}
	
	public void SetTurn()
	{
		TheAnimator.SetTrigger("Turn");
	}
		
		
	// Start  	( Trigger )
	// Setter
	public void ResetStart()
	{
		TheAnimator.ResetTrigger("Start");
	}
	
	public void SetStart()
	{
		TheAnimator.SetTrigger("Start");
	}
		
		
	// Continue  	( Trigger )
	// Setter
	public void ResetContinue()
	{
		TheAnimator.ResetTrigger("Continue");
	}
	
	public void SetContinue()
	{
		TheAnimator.SetTrigger("Continue");
	}
		
}
