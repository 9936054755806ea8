/*
 * Drives an assigned Animator through the On and Rock bools and the Open trigger. The bools keep
 * their values until written again, while Open stays pending until a transition consumes it or
 * ResetOpen clears it.
 */
using UnityEngine;


public class WashingMachineACAnimatorParams : IWashingMachineACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// On  	( Bool )
	// Setter
	public bool On
	{
		get
		{
			return TheAnimator.GetBool ("On");
		}
		set
		{
			TheAnimator.SetBool ("On", value);
		}

	}
	
	// Rock  	( Bool )
	// Setter
	public bool Rock
	{
		get
		{
			return TheAnimator.GetBool ("Rock");
		}
		set
		{
			TheAnimator.SetBool ("Rock", value);
		}

	}
	
	// Open  	( Trigger )
	// Setter
	public void ResetOpen()
	{
		TheAnimator.ResetTrigger("Open");
	}
	
	public void SetOpen()
	{
		TheAnimator.SetTrigger("Open");
	}
		
}
