/*
 * Sets or clears the Trip trigger on whichever Animator is assigned, separately from any other
 * wrapper that uses the same name.
 */
using UnityEngine;


public class TrippyCamACAnimatorParams : ITrippyCamACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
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
