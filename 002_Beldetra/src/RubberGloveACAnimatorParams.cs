/*
 * Drives an assigned Animator through two triggers, Grab and compressor, and two bools, inventory
 * and inflated. The triggers stay pending until they are consumed or reset, while the bools keep
 * their values until written again.
 */
using UnityEngine;


public class RubberGloveACAnimatorParams : IRubberGloveACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Grab  	( Trigger )
	// Setter
	public void ResetGrab()
	{
		TheAnimator.ResetTrigger("Grab");
	}
	
	public void SetGrab()
	{
		TheAnimator.SetTrigger("Grab");
	}
		
	// inventory  	( Bool )
	// Setter
	public bool Inventory
	{
		get
		{
			// Every parameter name here except Grab is lower-case, and the Animator matches names
			// exactly.
			return TheAnimator.GetBool ("inventory");
		}
		set
		{
			TheAnimator.SetBool ("inventory", value);
		}

	}
	
	// compressor  	( Trigger )
	// Setter
	public void ResetCompressor()
	{
		TheAnimator.ResetTrigger("compressor");
	}
	
	public void SetCompressor()
	{
		TheAnimator.SetTrigger("compressor");
	}
		
	// inflated  	( Bool )
	// Setter
	public bool Inflated
	{
		get
		{
			return TheAnimator.GetBool ("inflated");
		}
		set
		{
			TheAnimator.SetBool ("inflated", value);
		}

	}
	
}
