/*
 * Wraps one Unity Animator so its parameters can be driven through typed C# members. Each float,
 * bool or int parameter is a get/set property and each trigger is a SetX/ResetX pair, all
 * addressed by a fixed name string. Nothing is cached: reads return the Animator's live value, and
 * writes take effect on it at once. TheAnimator must be assigned before any member is used, since
 * each call dereferences it.
 */
using UnityEngine;

public class AntoineSurfaceACAnimatorParams : IAntoineSurfaceACAnimatorParams
{
    public AntoineSurfaceACAnimatorParams() { }

    /// <summary>
    /// Null until assigned. A name absent from the controller makes Unity log a warning, and the
    /// getter then returns false, 0 or 0f.
    /// </summary>
    public Animator TheAnimator
    {
        get; set;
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
    /// The trigger "ShouldTurn" is a different parameter from the bool ShouldTurn_, which maps to
    /// "SHOULD_TURN"; setting one does not change the other.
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
    /// Maps to "Idle_Random". No range check is made here, so any int reaches the Animator as
    /// given.
    /// </summary>
    public int IdleRandom
    {
        get { return TheAnimator.GetInteger("Idle_Random"); }
        set { TheAnimator.SetInteger("Idle_Random", value); }
    }

    /// <summary>
    /// The parameter name is "Inventory_Anim", with an underscore the property omits.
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

    public bool ShouldTurn_
    {
        get { return TheAnimator.GetBool("SHOULD_TURN"); }
        set { TheAnimator.SetBool("SHOULD_TURN", value); }
    }

    /// <summary>
    /// Maps to "Anim_Comp"; as a bool, it keeps its value until written again.
    /// </summary>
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

    public float HeadAngle
    {
        get { return TheAnimator.GetFloat("HeadAngle"); }
        set { TheAnimator.SetFloat("HeadAngle", value); }
    }

    public bool Talk
    {
        get { return TheAnimator.GetBool("Talk"); }
        set { TheAnimator.SetBool("Talk", value); }
    }

    public int TalkPose
    {
        get { return TheAnimator.GetInteger("TalkPose"); }
        set { TheAnimator.SetInteger("TalkPose", value); }
    }

    public float Jaw
    {
        get { return TheAnimator.GetFloat("Jaw"); }
        set { TheAnimator.SetFloat("Jaw", value); }
    }

    /// <summary>
    /// AutoJaw and Jaw are separate parameters, so setting AutoJaw leaves the Jaw float as it was.
    /// </summary>
    public bool AutoJaw
    {
        get { return TheAnimator.GetBool("AutoJaw"); }
        set { TheAnimator.SetBool("AutoJaw", value); }
    }

    /// <summary>
    /// Uses the upper-case name "SUPER_STATE"; parameter lookup is case-sensitive.
    /// </summary>
    public int SuperState
    {
        get { return TheAnimator.GetInteger("SUPER_STATE"); }
        set { TheAnimator.SetInteger("SUPER_STATE", value); }
    }

    public bool WalkBack
    {
        get { return TheAnimator.GetBool("WalkBack"); }
        set { TheAnimator.SetBool("WalkBack", value); }
    }

    public float StepDistance
    {
        get { return TheAnimator.GetFloat("StepDistance"); }
        set { TheAnimator.SetFloat("StepDistance", value); }
    }

    public bool Step
    {
        get { return TheAnimator.GetBool("Step"); }
        set { TheAnimator.SetBool("Step", value); }
    }

    public float HeadTilt
    {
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
    /// The name string is spelled "GrabHight" and must match the controller exactly; changing its
    /// spelling here alone would break the lookup.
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
    /// Clears "SkippedSequence" if it is still pending, so a skip set earlier cannot fire on a
    /// later transition.
    /// </summary>
    public void ResetSkippedSequence()
    {
        TheAnimator.ResetTrigger("SkippedSequence");
    }

    public void SetSkippedSequence()
    {
        TheAnimator.SetTrigger("SkippedSequence");
    }

    /// <summary>
    /// LadderAscend and LadderDescend are independent triggers; setting one does not reset the
    /// other, so both can be pending at once.
    /// </summary>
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

    public bool TurnOnSpot
    {
        get { return TheAnimator.GetBool("TurnOnSpot"); }
        set { TheAnimator.SetBool("TurnOnSpot", value); }
    }

    /// <summary>
    /// Maps to lowercase "sip"; unlike most names in this class, its first letter is not
    /// capitalised.
    /// </summary>
    public void ResetSip()
    {
        TheAnimator.ResetTrigger("sip");
    }

    public void SetSip()
    {
        TheAnimator.SetTrigger("sip");
    }
}
