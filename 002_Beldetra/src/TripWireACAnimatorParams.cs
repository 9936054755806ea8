/*
 * Sets or clears the Trip trigger on an assigned Animator, and ResetTrip cancels one that has not
 * yet been consumed.
 */
using UnityEngine;


public class TripWireACAnimatorParams : ITripWireACAnimatorParams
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
