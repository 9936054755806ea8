/*
 * Exposes parameters of a Unity Animator as typed C# members. Each property getter and setter
 * calls GetBool, GetInteger or GetFloat, or the matching Set method, with a fixed parameter name,
 * and each trigger gets a Set/Reset method pair. No value is cached, so every read returns what
 * the Animator holds at that moment. TheAnimator starts null and must be assigned before any other
 * member is used, or the call throws NullReferenceException.
 */
using UnityEngine;

public class AledAnimatorParams : IAledAnimatorParams
{
	public AledAnimatorParams(){}

    public Animator TheAnimator
    {
        get; set;
    }

    /// <summary>
    /// Maps to the lowercase parameter "idle", unlike the capitalised names elsewhere here; the
    /// lookup is case-sensitive, so the string must match the controller exactly.
    /// </summary>
    public bool Idle
    {
        get { return TheAnimator.GetBool("idle"); }
        set { TheAnimator.SetBool("idle", value); }
    }

    public bool Talk
    {
        get { return TheAnimator.GetBool("Talk"); }
        set { TheAnimator.SetBool("Talk", value); }
    }

    /// <summary>
    /// Clears a pending "wait" trigger so it cannot fire on a later transition; a trigger set by
    /// SetWait stays on until a transition consumes it.
    /// </summary>
    public void ResetWait()
    {
        TheAnimator.ResetTrigger("wait");
    }

    public void SetWait()
    {
        TheAnimator.SetTrigger("wait");
    }

    public int TalkPose
    {
        get { return TheAnimator.GetInteger("TalkPose"); }
        set { TheAnimator.SetInteger("TalkPose", value); }
    }

    public bool EnglishMug
    {
        get { return TheAnimator.GetBool("EnglishMug"); }
        set { TheAnimator.SetBool("EnglishMug", value); }
    }

    public void ResetHandCup()
    {
        TheAnimator.ResetTrigger("HandCup");
    }

    public void SetHandCup()
    {
        TheAnimator.SetTrigger("HandCup");
    }

    public void ResetSkippedSequence()
    {
        TheAnimator.ResetTrigger("SkippedSequence");
    }

    public void SetSkippedSequence()
    {
        TheAnimator.SetTrigger("SkippedSequence");
    }


    /// <summary>
    /// Jaw and AutoJaw are separate parameters, so setting one leaves the other as it was.
    /// </summary>
    public float Jaw
    {
        get { return TheAnimator.GetFloat("Jaw"); }
        set { TheAnimator.SetFloat("Jaw", value); }
    }

    public bool AutoJaw
    {
        get { return TheAnimator.GetBool("AutoJaw"); }
        set { TheAnimator.SetBool("AutoJaw", value); }
    }

    public void ResetSittingGlance()
    {
        TheAnimator.ResetTrigger("SittingGlance");
    }

    public void SetSittingGlance()
    {
        TheAnimator.SetTrigger("SittingGlance");
    }

    public void ResetSleep()
    {
        TheAnimator.ResetTrigger("Sleep");
    }

    public void SetSleep()
    {
        TheAnimator.SetTrigger("Sleep");
    }

    public void ResetMoveToSittingRoom()
    {
        TheAnimator.ResetTrigger("MoveToSittingRoom");
    }

    public void SetMoveToSittingRoom()
    {
        TheAnimator.SetTrigger("MoveToSittingRoom");
    }

    public float Speed
    {
        get { return TheAnimator.GetFloat("Speed"); }
        set { TheAnimator.SetFloat("Speed", value); }
    }

    public void ResetTinkerInspect()
    {
        TheAnimator.ResetTrigger("TinkerInspect");
    }

    public void SetTinkerInspect()
    {
        TheAnimator.SetTrigger("TinkerInspect");
    }

    public float HeadAngle {
        get { return TheAnimator.GetFloat("HeadAngle"); }
        set { TheAnimator.SetFloat("HeadAngle", value); }
    }

    public float HeadTilt {
        get { return TheAnimator.GetFloat("HeadTilt"); }
        set { TheAnimator.SetFloat("HeadTilt", value); }
    }
}
