/*
 * Exposes the parameters of an assigned character Animator as typed members, with bools, floats
 * and ints as get/set properties and triggers as Set/Reset method pairs. Every member passes its
 * parameter name straight to TheAnimator. The animator must therefore be assigned first, and each
 * name must match the controller exactly, including case and underscores. Nothing here checks or
 * clamps a value, so the valid ranges are whatever the controller's conditions and blend trees
 * use.
 */
using UnityEngine;


public class PierreSurfaceACAnimatorParams : IPierreSurfaceACAnimatorParams
{
	
	/// <summary>
	/// This backing field for TheAnimator starts as null, so every accessor below depends on it
	/// being set.
	/// </summary>
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// Walking  	( Bool )
	// Setter
	public bool Walking
	{
		get
		{
			return TheAnimator.GetBool ("Walking");
		}
		set
		{
			TheAnimator.SetBool ("Walking", value);
		}

	}
	
	// LeftRight  	( Float )
	// Setter
	public float LeftRight
	{
		get
		{
			// The value reaches SetFloat unchanged and with no damping, so it replaces the old
			// value at once.
			return TheAnimator.GetFloat ("LeftRight");
		}
		set
		{
			TheAnimator.SetFloat ("LeftRight", value);
		}

	}
	
	// TurnAngle  	( Float )
	// Setter
	public float TurnAngle
	{
		get
		{
			return TheAnimator.GetFloat ("TurnAngle");
		}
		set
		{
			TheAnimator.SetFloat ("TurnAngle", value);
		}

	}
	
	// RotateAngle  	( Float )
	// Setter
	public float RotateAngle
	{
		get
		{
			return TheAnimator.GetFloat ("RotateAngle");
		}
		set
		{
			TheAnimator.SetFloat ("RotateAngle", value);
		}

	}
	
	// ShouldTurn  	( Trigger )
	// Setter
	public void ResetShouldTurn()
	{
		// This clears the ShouldTurn trigger, which is a different parameter from the SHOULD_TURN
		// bool further down because the Animator matches names exactly.
		TheAnimator.ResetTrigger("ShouldTurn");
	}
	
	public void SetShouldTurn()
	{
		TheAnimator.SetTrigger("ShouldTurn");
	}
		
	// ChangeDir  	( Bool )
	// Setter
	public bool ChangeDir
	{
		get
		{
			return TheAnimator.GetBool ("ChangeDir");
		}
		set
		{
			TheAnimator.SetBool ("ChangeDir", value);
		}

	}
	
	// Waiting  	( Bool )
	// Setter
	public bool Waiting
	{
		get
		{
			return TheAnimator.GetBool ("Waiting");
		}
		set
		{
			TheAnimator.SetBool ("Waiting", value);
		}

	}
	
	// Idle_Random  	( Int )
	// Setter
	public int IdleRandom
	{
		get
		{
			// The parameter name is Idle_Random with an underscore, while the property is
			// IdleRandom, so renaming only one side breaks the lookup.
			return TheAnimator.GetInteger ("Idle_Random");
		}
		set
		{
			TheAnimator.SetInteger ("Idle_Random", value);
		}

	}
	
	// Inventory_Anim  	( Int )
	// Setter
	public int InventoryAnim
	{
		get
		{
			// As with IdleRandom, the property drops the underscore from the Inventory_Anim
			// parameter name.
			return TheAnimator.GetInteger ("Inventory_Anim");
		}
		set
		{
			TheAnimator.SetInteger ("Inventory_Anim", value);
		}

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
	
	// SHOULD_TURN  	( Bool )
	// Setter
	public bool ShouldTurn_
	{
		get
		{
			// The trailing underscore keeps this property apart from the ShouldTurn trigger
			// methods. It reads and writes the SHOULD_TURN bool, not the trigger.
			return TheAnimator.GetBool ("SHOULD_TURN");
		}
		set
		{
			TheAnimator.SetBool ("SHOULD_TURN", value);
		}

	}
	
	// Anim_Comp  	( Bool )
	// Setter
	public bool AnimComp
	{
		get
		{
			return TheAnimator.GetBool ("Anim_Comp");
		}
		set
		{
			TheAnimator.SetBool ("Anim_Comp", value);
		}

	}
	
	// Vault  	( Bool )
	// Setter
	public bool Vault
	{
		get
		{
			return TheAnimator.GetBool ("Vault");
		}
		set
		{
			TheAnimator.SetBool ("Vault", value);
		}

	}
	
	// HeadAngle  	( Float )
	// Setter
	public float HeadAngle
	{
		get
		{
			return TheAnimator.GetFloat ("HeadAngle");
		}
		set
		{
			TheAnimator.SetFloat ("HeadAngle", value);
		}

	}
	
	// Talk  	( Bool )
	// Setter
	public bool Talk
	{
		get
		{
			return TheAnimator.GetBool ("Talk");
		}
		set
		{
			TheAnimator.SetBool ("Talk", value);
		}

	}
	
	// TalkPose  	( Int )
	// Setter
	public int TalkPose
	{
		get
		{
			return TheAnimator.GetInteger ("TalkPose");
		}
		set
		{
			TheAnimator.SetInteger ("TalkPose", value);
		}

	}
	
	// Jaw  	( Float )
	// Setter
	public float Jaw
	{
		get
		{
			// Jaw and AutoJaw are separate parameters, and setting one here does not change the
			// other.
			return TheAnimator.GetFloat ("Jaw");
		}
		set
		{
			TheAnimator.SetFloat ("Jaw", value);
		}

	}
	
	// AutoJaw  	( Bool )
	// Setter
	public bool AutoJaw
	{
		get
		{
			return TheAnimator.GetBool ("AutoJaw");
		}
		set
		{
			TheAnimator.SetBool ("AutoJaw", value);
		}

	}
	
	// SUPER_STATE  	( Int )
	// Setter
	public int SuperState
	{
		get
		{
			// Any int reaches the SUPER_STATE parameter unchecked.
			return TheAnimator.GetInteger ("SUPER_STATE");
		}
		set
		{
			TheAnimator.SetInteger ("SUPER_STATE", value);
		}

	}
	
	// WalkBack  	( Bool )
	// Setter
	public bool WalkBack
	{
		get
		{
			return TheAnimator.GetBool ("WalkBack");
		}
		set
		{
			TheAnimator.SetBool ("WalkBack", value);
		}

	}
	
	// StepDistance  	( Float )
	// Setter
	public float StepDistance
	{
		get
		{
			return TheAnimator.GetFloat ("StepDistance");
		}
		set
		{
			TheAnimator.SetFloat ("StepDistance", value);
		}

	}
	
	// Step  	( Bool )
	// Setter
	public bool Step
	{
		get
		{
			return TheAnimator.GetBool ("Step");
		}
		set
		{
			TheAnimator.SetBool ("Step", value);
		}

	}
	
	// HeadTilt  	( Float )
	// Setter
	public float HeadTilt
	{
		get
		{
			return TheAnimator.GetFloat ("HeadTilt");
		}
		set
		{
			TheAnimator.SetFloat ("HeadTilt", value);
		}

	}
	
	// Door  	( Trigger )
	// Setter
	public void ResetDoor()
	{
		// Door, Use, Grab, Scope, SkippedSequence, LadderAscend, LadderDescend and LiftRover are
		// all triggers. Each Set call leaves its trigger pending until a transition consumes it,
		// and the matching Reset call clears it if it was never used.
		TheAnimator.ResetTrigger("Door");
	}
	
	public void SetDoor()
	{
		TheAnimator.SetTrigger("Door");
	}
		
	// Use  	( Trigger )
	// Setter
	public void ResetUse()
	{
		// This is a capitalised Use trigger, and the lower-case use bool in
		// InventoryACAnimatorParams is a separate name.
		TheAnimator.ResetTrigger("Use");
	}
	
	public void SetUse()
	{
		TheAnimator.SetTrigger("Use");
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
		
	// GrabHight  	( Float )
	// Setter
	public float GrabHight
	{
		get
		{
			// The lookup uses the exact string GrabHight, so the controller parameter must have
			// that same spelling.
			return TheAnimator.GetFloat ("GrabHight");
		}
		set
		{
			TheAnimator.SetFloat ("GrabHight", value);
		}

	}
	
	// Scope  	( Trigger )
	// Setter
	public void ResetScope()
	{
		TheAnimator.ResetTrigger("Scope");
	}
	
	public void SetScope()
	{
		TheAnimator.SetTrigger("Scope");
	}
		
	// SkippedSequence  	( Trigger )
	// Setter
	public void ResetSkippedSequence()
	{
		TheAnimator.ResetTrigger("SkippedSequence");
	}
	
	public void SetSkippedSequence()
	{
		TheAnimator.SetTrigger("SkippedSequence");
	}
		
	// LadderAscend  	( Trigger )
	// Setter
	public void ResetLadderAscend()
	{
		TheAnimator.ResetTrigger("LadderAscend");
	}
	
	public void SetLadderAscend()
	{
		TheAnimator.SetTrigger("LadderAscend");
	}
		
	// LadderDescend  	( Trigger )
	// Setter
	public void ResetLadderDescend()
	{
		TheAnimator.ResetTrigger("LadderDescend");
	}
	
	public void SetLadderDescend()
	{
		TheAnimator.SetTrigger("LadderDescend");
	}
		
	// TurnOnSpot  	( Bool )
	// Setter
	public bool TurnOnSpot
	{
		get
		{
			// TurnOnSpot is a bool, so unlike the trigger methods it stays true until it is
			// written false again.
			return TheAnimator.GetBool ("TurnOnSpot");
		}
		set
		{
			TheAnimator.SetBool ("TurnOnSpot", value);
		}

	}
	
	// LiftRover  	( Trigger )
	// Setter
	public void ResetLiftRover()
	{
		TheAnimator.ResetTrigger("LiftRover");
	}
	
	public void SetLiftRover()
	{
		TheAnimator.SetTrigger("LiftRover");
	}
		
}
