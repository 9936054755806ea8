/*
 * Sets or clears the Explode trigger on an assigned Animator. A set trigger stays pending until a
 * transition consumes it.
 */
using UnityEngine;


public class PlaneExplodeACAnimatorParams : IPlaneExplodeACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Explode  	( Trigger )
	// Setter
	public void ResetExplode()
	{
		TheAnimator.ResetTrigger("Explode");
	}
	
	public void SetExplode()
	{
		TheAnimator.SetTrigger("Explode");
	}
		
}
