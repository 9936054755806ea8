/*
 * Sets or clears the loaded trigger on an assigned Animator. The name is lower-case and must match
 * the controller exactly.
 */
using UnityEngine;


public class LoadingACAnimatorParams : ILoadingACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// loaded  	( Trigger )
	// Setter
	public void ResetLoaded()
	{
		TheAnimator.ResetTrigger("loaded");
	}
	
	public void SetLoaded()
	{
		TheAnimator.SetTrigger("loaded");
	}
		
}
