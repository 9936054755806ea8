/*
 * Sets or clears the OpenCrate trigger on an assigned Animator. Calling either method before
 * TheAnimator is assigned throws NullReferenceException.
 */
using UnityEngine;


public class SupplyCrateACAnimatorParams : ISupplyCrateACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// OpenCrate  	( Trigger )
	// Setter
	public void ResetOpenCrate()
	{
		TheAnimator.ResetTrigger("OpenCrate");
	}
	
	public void SetOpenCrate()
	{
		TheAnimator.SetTrigger("OpenCrate");
	}
		
}
