/*
 * Sets or clears the TakeMotor trigger on an assigned Animator. A set trigger waits until a
 * transition consumes it.
 */
using UnityEngine;


public class MotorACAnimatorParams : IMotorACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// TakeMotor  	( Trigger )
	// Setter
	public void ResetTakeMotor()
	{
		TheAnimator.ResetTrigger("TakeMotor");
	}
	
	public void SetTakeMotor()
	{
		TheAnimator.SetTrigger("TakeMotor");
	}
		
}
