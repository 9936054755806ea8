/*
 * Lets callers read and write the inventory parameters of an assigned Animator through typed
 * properties and trigger methods instead of raw name strings. Every member looks its parameter up
 * by name on TheAnimator, so that property must be set first. While it is null, each access throws
 * NullReferenceException.
 */
using UnityEngine;


public class InventoryACAnimatorParams : IInventoryACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// open  	( Bool )
	// Setter
	public bool Open
	{
		get
		{
			// The name is lower-case here, and the Animator matches parameter names exactly, so
			// "open" and "Open" would be two different parameters.
			return TheAnimator.GetBool ("open");
		}
		set
		{
			TheAnimator.SetBool ("open", value);
		}

	}
	
	// equip  	( Bool )
	// Setter
	public bool Equip
	{
		get
		{
			return TheAnimator.GetBool ("equip");
		}
		set
		{
			TheAnimator.SetBool ("equip", value);
		}

	}
	
	// use  	( Bool )
	// Setter
	public bool Use
	{
		get
		{
			return TheAnimator.GetBool ("use");
		}
		set
		{
			TheAnimator.SetBool ("use", value);
		}

	}
	
	// selection  	( Int )
	// Setter
	public int Selection
	{
		get
		{
			return TheAnimator.GetInteger ("selection");
		}
		set
		{
			TheAnimator.SetInteger ("selection", value);
		}

	}
	
	// empty  	( Bool )
	// Setter
	public bool Empty
	{
		get
		{
			return TheAnimator.GetBool ("empty");
		}
		set
		{
			TheAnimator.SetBool ("empty", value);
		}

	}
	
	// emptyWithActive  	( Bool )
	// Setter
	public bool EmptyWithActive
	{
		get
		{
			return TheAnimator.GetBool ("emptyWithActive");
		}
		set
		{
			TheAnimator.SetBool ("emptyWithActive", value);
		}

	}
	
	// PopActiveItem  	( Trigger )
	// Setter
	public void ResetPopActiveItem()
	{
		// Clears a PopActiveItem trigger that was set earlier but not yet used by any transition.
		TheAnimator.ResetTrigger("PopActiveItem");
	}
	
	public void SetPopActiveItem()
	{
		// The trigger stays set until a transition consumes it or ResetPopActiveItem clears it.
		TheAnimator.SetTrigger("PopActiveItem");
	}
		
	// ExamineMenu  	( Bool )
	// Setter
	public bool ExamineMenu
	{
		get
		{
			return TheAnimator.GetBool ("ExamineMenu");
		}
		set
		{
			TheAnimator.SetBool ("ExamineMenu", value);
		}

	}
	
	// DisplayInvButton  	( Bool )
	// Setter
	public bool DisplayInvButton
	{
		get
		{
			return TheAnimator.GetBool ("DisplayInvButton");
		}
		set
		{
			TheAnimator.SetBool ("DisplayInvButton", value);
		}

	}
	
	// NoOpen  	( Trigger )
	// Setter
	public void ResetNoOpen()
	{
		TheAnimator.ResetTrigger("NoOpen");
	}
	
	public void SetNoOpen()
	{
		TheAnimator.SetTrigger("NoOpen");
	}
		
}
