/*
 * Sets or clears the OpenGate trigger on an assigned Animator, and TheAnimator must be assigned
 * before either method runs.
 */
using UnityEngine;


public class ParkGateACAnimatorParams : IParkGateACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// OpenGate  	( Trigger )
	// Setter
	public void ResetOpenGate()
	{
		TheAnimator.ResetTrigger("OpenGate");
	}
	
	public void SetOpenGate()
	{
		TheAnimator.SetTrigger("OpenGate");
	}
		
}
