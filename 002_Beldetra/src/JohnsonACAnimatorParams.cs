/*
 * Exposes the Speed float of an assigned Animator as a property, and TheAnimator must be set
 * before Speed is read or written.
 */
using UnityEngine;


public class JohnsonACAnimatorParams : IJohnsonACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Speed  	( Float )
	// Setter
	public float Speed
	{
		get
		{
			return TheAnimator.GetFloat ("Speed");
		}
		set
		{
			TheAnimator.SetFloat ("Speed", value);
		}

	}
	

}
