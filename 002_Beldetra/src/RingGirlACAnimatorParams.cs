/*
 * Sets or clears two separate triggers, TakeMotor and Trip, on an assigned Animator. Each stays
 * pending until a transition consumes it or its Reset method clears it.
 */
using UnityEngine;


public class RingGirlACAnimatorParams : IRingGirlACAnimatorParams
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
		
		
	// Trip  	( Trigger )
	// Setter
	public void ResetTrip()
	{
		TheAnimator.ResetTrigger("Trip");
	}
	
	public void SetTrip()
	{
		TheAnimator.SetTrigger("Trip");
	}
		
}
