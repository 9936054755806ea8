/*
 * Drives an assigned Animator through the Start trigger and the Loaded bool. Start stays pending
 * until it is consumed or reset, while Loaded keeps its value until it is written again.
 */
using UnityEngine;


public class TitleScreenGUIAnimatorParams : ITitleScreenGUIAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Start  	( Trigger )
	// Setter
	public void ResetStart()
	{
		TheAnimator.ResetTrigger("Start");
	}
	
	public void SetStart()
	{
		TheAnimator.SetTrigger("Start");
	}
		
		
	// Loaded  	( Bool )
	// Setter
	public bool Loaded
	{
		get
		{
			return TheAnimator.GetBool ("Loaded");
		}
		set
		{
			TheAnimator.SetBool ("Loaded", value);
		}

	}
	
}
