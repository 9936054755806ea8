/*
 * Drives an assigned Animator through the Error and Internet triggers and the Copying bool. The
 * triggers stay pending until a transition consumes them or their Reset method runs, while Copying
 * keeps its value until it is written again.
 */
using UnityEngine;


public class OS95ACAnimatorParams : IOS95ACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Error  	( Trigger )
	// Setter
	public void ResetError()
	{
		TheAnimator.ResetTrigger("Error");
	}
	
	public void SetError()
	{
		TheAnimator.SetTrigger("Error");
	}
		
		
	// Internet  	( Trigger )
	// Setter
	public void ResetInternet()
	{
		TheAnimator.ResetTrigger("Internet");
	}
	
	public void SetInternet()
	{
		TheAnimator.SetTrigger("Internet");
	}
		
		
	// Copying  	( Bool )
	// Setter
	public bool Copying
	{
		get
		{
			return TheAnimator.GetBool ("Copying");
		}
		set
		{
			TheAnimator.SetBool ("Copying", value);
		}

	}
	

}
