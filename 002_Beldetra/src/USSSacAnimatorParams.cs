/*
 * Sets or clears the Land trigger on an assigned Animator, which TheAnimator must reference before
 * use.
 */
using UnityEngine;


public class USSSacAnimatorParams : IUSSSacAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Land  	( Trigger )
	// Setter
	public void ResetLand()
	{
		TheAnimator.ResetTrigger("Land");
	}
	
	public void SetLand()
	{
		TheAnimator.SetTrigger("Land");
	}
		
}
