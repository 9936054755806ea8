/*
 * Lets callers set or clear the Mo trigger of an assigned Animator, which TheAnimator must
 * reference first.
 */
using UnityEngine;


public class LawnmowerACAnimatorParams : ILawnmowerACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Mo  	( Trigger )
	// Setter
	public void ResetMo()
	{
		TheAnimator.ResetTrigger("Mo");
	}
	
	public void SetMo()
	{
		TheAnimator.SetTrigger("Mo");
	}
		
}
