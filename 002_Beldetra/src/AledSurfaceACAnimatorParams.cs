/*
 * Maps the parameters of one Unity Animator to typed members: floats, bools and ints become
 * get/set properties, and triggers become SetX/ResetX method pairs. Every member reads or writes
 * the Animator directly by parameter name, with no caching or validation, so these strings and the
 * controller's parameter names must be kept in step. A set trigger stays pending until an Animator
 * transition consumes it, and the Reset methods clear a pending trigger.
 */
using UnityEngine;

public class AledSurfaceACAnimatorParams : IAledSurfaceACAnimatorParams
{
	public AledSurfaceACAnimatorParams(){}
	
	/// <summary>
	/// Starts null, and every member below dereferences it, so assign it before the first call. If
	/// a parameter name is missing from the controller, Unity logs a warning and the getter returns
	/// the default false, 0 or 0f.
	/// </summary>
	public Animator TheAnimator
	{
		get; set;
	}
	
	/// <summary>
	/// Cancels a pending "AnyStateTrigger" so it cannot start a transition on a later frame.
	/// </summary>
	public void ResetAnyStateTrigger()
	{
		TheAnimator.ResetTrigger("AnyStateTrigger");
	}
	
	public void SetAnyStateTrigger()
	{
		TheAnimator.SetTrigger("AnyStateTrigger");
	}
	
	/// <summary>
	/// An int parameter separate from AnyStateTrigger; setting the trigger does not set this value,
	/// so callers set both themselves.
	/// </summary>
	public int AnyStateHash
	{
		get { return TheAnimator.GetInteger("AnyStateHash"); }
		set { TheAnimator.SetInteger("AnyStateHash", value); }
	}
	
	public bool Walking
	{
		get { return TheAnimator.GetBool("Walking"); }
		set { TheAnimator.SetBool("Walking", value); }
	}
	
	public float LeftRight
	{
		get { return TheAnimator.GetFloat("LeftRight"); }
		set { TheAnimator.SetFloat("LeftRight", value); }
	}
	
	public float TurnAngle
	{
		get { return TheAnimator.GetFloat("TurnAngle"); }
		set { TheAnimator.SetFloat("TurnAngle", value); }
	}
	
	public float RotateAngle
	{
		get { return TheAnimator.GetFloat("RotateAngle"); }
		set { TheAnimator.SetFloat("RotateAngle", value); }
	}
	
	/// <summary>
	/// The trigger "ShouldTurn" here and the bool ShouldTurn_ below ("SHOULD_TURN") are separate
	/// Animator parameters; changing one leaves the other untouched.
	/// </summary>
	public void ResetShouldTurn()
	{
		TheAnimator.ResetTrigger("ShouldTurn");
	}
	
	public void SetShouldTurn()
	{
		TheAnimator.SetTrigger("ShouldTurn");
	}
	
	public bool ChangeDir
	{
		get { return TheAnimator.GetBool("ChangeDir"); }
		set { TheAnimator.SetBool("ChangeDir", value); }
	}
	
	public bool Waiting
	{
		get { return TheAnimator.GetBool("Waiting"); }
		set { TheAnimator.SetBool("Waiting", value); }
	}
	
	/// <summary>
	/// The parameter name has an underscore, "Inventory_Anim", which the property name drops.
	/// </summary>
	public int InventoryAnim
	{
		get { return TheAnimator.GetInteger("Inventory_Anim"); }
		set { TheAnimator.SetInteger("Inventory_Anim", value); }
	}

	public float Speed 
	{
	    get { return TheAnimator.GetFloat("Speed"); }
		set { TheAnimator.SetFloat("Speed", value); }
	}

    /// <summary>
    /// A bool that stays at the value given until set again, unlike the one-shot "ShouldTurn"
    /// trigger.
    /// </summary>
    public bool ShouldTurn_
	{
	    get { return TheAnimator.GetBool("SHOULD_TURN"); }
		set { TheAnimator.SetBool("SHOULD_TURN", value); }
	}

    public bool AnimComp
	{
	    get { return TheAnimator.GetBool("Anim_Comp"); }
		set { TheAnimator.SetBool("Anim_Comp", value); }
	}

    public bool Vault
	{
	    get { return TheAnimator.GetBool("Vault"); }
		set { TheAnimator.SetBool("Vault", value); }
	}

    public float HeadAngle {
        get { return TheAnimator.GetFloat("HeadAngle"); }
        set { TheAnimator.SetFloat("HeadAngle", value); }
    }
	
	/// <summary>
	/// Talk, TalkPose and Jaw use the same parameter names as AledAnimatorParams, but they act on
	/// whatever Animator this instance holds.
	/// </summary>
	public bool Talk {
        get { return TheAnimator.GetBool("Talk"); }
        set { TheAnimator.SetBool("Talk", value); }
    }
	
	public int TalkPose {
        get { return TheAnimator.GetInteger("TalkPose"); }
        set { TheAnimator.SetInteger("TalkPose", value); }
    }

	public float Jaw {
        get { return TheAnimator.GetFloat("Jaw"); }
        set { TheAnimator.SetFloat("Jaw", value); }
    }

	/// <summary>
	/// Maps to the upper-case name "SUPER_STATE"; the lookup is case-sensitive, so "SuperState"
	/// would not match.
	/// </summary>
	public int SuperState {
        get { return TheAnimator.GetInteger("SUPER_STATE"); }
        set { TheAnimator.SetInteger("SUPER_STATE", value); }
    }

	public bool WalkBack{
		get{ return TheAnimator.GetBool("WalkBack"); }
		set{ TheAnimator.SetBool("WalkBack", value); }
	}

	public float StepDistance {
		get { return TheAnimator.GetFloat("StepDistance"); }
		set { TheAnimator.SetFloat("StepDistance", value); }
	}

    public bool Step {
        get { return TheAnimator.GetBool("Step"); }
        set { TheAnimator.SetBool("Step", value); }
    }

    public float HeadTilt {
        get { return TheAnimator.GetFloat("HeadTilt"); }
        set { TheAnimator.SetFloat("HeadTilt", value); }
    }

	public void ResetDoor()
	{
		TheAnimator.ResetTrigger("Door");
	}

	public void SetDoor()
	{
		TheAnimator.SetTrigger("Door");
	}
	
	public void ResetUse()
	{
		TheAnimator.ResetTrigger("Use");
	}
	
	public void SetUse()
	{
		TheAnimator.SetTrigger("Use");
	}
	
	public void ResetGrab()
	{
		TheAnimator.ResetTrigger("Grab");
	}
	
	public void SetGrab()
	{
		TheAnimator.SetTrigger("Grab");
	}
	
	/// <summary>
	/// The string keeps the spelling "GrabHight" and must equal the controller's parameter name
	/// letter for letter.
	/// </summary>
	public float GrabHight
	{
		get { return TheAnimator.GetFloat("GrabHight"); }
		set { TheAnimator.SetFloat("GrabHight", value); }
	}

	public void ResetScope()
	{
		TheAnimator.ResetTrigger("Scope");
	}
	
	public void SetScope()
	{
		TheAnimator.SetTrigger("Scope");
	}
	
	/// <summary>
	/// Resetting "SkippedSequence" cancels it only while no transition has consumed it; once
	/// consumed, it is already clear.
	/// </summary>
	public void ResetSkippedSequence()
	{
		TheAnimator.ResetTrigger("SkippedSequence");
	}
	
	public void SetSkippedSequence()
	{
		TheAnimator.SetTrigger("SkippedSequence");
	}

    public void ResetAledSpillage()
    {
        TheAnimator.ResetTrigger("AledSpillage");
    }

    public void SetAledSpillage()
    {
        TheAnimator.SetTrigger("AledSpillage");
    }
 
    public void ResetLadderAscend()
    {
        TheAnimator.ResetTrigger("LadderAscend");
    }

    public void SetLadderAscend()
    {
        TheAnimator.SetTrigger("LadderAscend");
    }

    public void ResetLadderDescend()
    {
        TheAnimator.ResetTrigger("LadderDescend");
    }

    public void SetLadderDescend()
    {
        TheAnimator.SetTrigger("LadderDescend");
    }

    /// <summary>
    /// Maps to lowercase "kllo"; writing "Kllo" would address a different parameter that is absent.
    /// </summary>
    public float Kllo
    {
        get { return TheAnimator.GetFloat("kllo"); }
        set { TheAnimator.SetFloat("kllo", value); }
    }

    public bool TurnOnSpot
    {
        get { return TheAnimator.GetBool("TurnOnSpot"); }
        set { TheAnimator.SetBool("TurnOnSpot", value); }
    }

    public void ResetShipDoor1()
    {
        TheAnimator.ResetTrigger("ShipDoor1");
    }

    public void SetShipDoor1()
    {
        TheAnimator.SetTrigger("ShipDoor1");
    }

    public void ResetShipDoor2()
    {
        TheAnimator.ResetTrigger("ShipDoor2");
    }

    public void SetShipDoor2()
    {
        TheAnimator.SetTrigger("ShipDoor2");
    }

    public void ResetEngineeringLadderUp()
    {
        TheAnimator.ResetTrigger("EngineeringLadderUp");
    }

    public void SetEngineeringLadderUp()
    {
        TheAnimator.SetTrigger("EngineeringLadderUp");
    }

    public void ResetEngineeringLadderDown()
    {
        TheAnimator.ResetTrigger("EngineeringLadderDown");
    }

    public void SetEngineeringLadderDown()
    {
        TheAnimator.SetTrigger("EngineeringLadderDown");
    }

    public void ResetAirlockDoor()
    {
        TheAnimator.ResetTrigger("AirlockDoor");
    }

    public void SetAirlockDoor()
    {
        TheAnimator.SetTrigger("AirlockDoor");
    }

    public void ResetBinoculars()
    {
        TheAnimator.ResetTrigger("Binoculars");
    }

    public void SetBinoculars()
    {
        TheAnimator.SetTrigger("Binoculars");
    }

    /// <summary>
    /// A bool that holds its value across frames, unlike the "Binoculars" trigger above, which one
    /// transition consumes.
    /// </summary>
    public bool BinocularsLook
    {
        get { return TheAnimator.GetBool("BinocularsLook"); }
        set { TheAnimator.SetBool("BinocularsLook", value); }
    }

    public void ResetShipExit()
    {
        TheAnimator.ResetTrigger("ShipExit");
    }

    public void SetShipExit()
    {
        TheAnimator.SetTrigger("ShipExit");
    }
}
