/*
 * Exposes the Menu bool of an assigned Animator as a property, and using it before TheAnimator is
 * set throws NullReferenceException.
 */
using UnityEngine;


public class MenuACAnimatorParams : IMenuACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Menu  	( Bool )
	// Setter
	public bool Menu
	{
		get
		{
			return TheAnimator.GetBool ("Menu");
		}
		set
		{
			TheAnimator.SetBool ("Menu", value);
		}

	}
	

}
