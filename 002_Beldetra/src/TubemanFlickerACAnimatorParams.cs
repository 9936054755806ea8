/*
 * Sets or clears the Boo trigger on an assigned Animator. A set trigger stays pending until a
 * transition consumes it.
 */
using UnityEngine;


public class TubemanFlickerACAnimatorParams : ITubemanFlickerACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Boo  	( Trigger )
	// Setter
	public void ResetBoo()
	{
		TheAnimator.ResetTrigger("Boo");
	}
	
	public void SetBoo()
	{
		TheAnimator.SetTrigger("Boo");
	}
		
}
