/*
 * Gives typed access to an Animator's button, iwheel, grab and MouseCon bools, its option int, and
 * its Rerun and ElementExit triggers. Every member forwards to TheAnimator by name.
 */
using UnityEngine;

public class InteractionWheelsAnimatorParams : IInteractionWheelsAnimatorParams
{
    public Animator TheAnimator { get; set; }

    /// <summary>
    /// The parameter names button, iwheel, option and grab are lower-case strings, while the
    /// property names are capitalised; each string has to match the controller exactly.
    /// </summary>
    public bool Button
    {
        get { return TheAnimator.GetBool("button"); }
        set { TheAnimator.SetBool("button", value); }
    }

    public bool Iwheel
    {
        get { return TheAnimator.GetBool("iwheel"); }
        set { TheAnimator.SetBool("iwheel", value); }
    }

    /// <summary>
    /// The option int is stored as given, with no range check.
    /// </summary>
    public int Option
    {
        get { return TheAnimator.GetInteger("option"); }
        set { TheAnimator.SetInteger("option", value); }
    }

    public bool Grab
    {
        get { return TheAnimator.GetBool("grab"); }
        set { TheAnimator.SetBool("grab", value); }
    }

    /// <summary>
    /// Rerun and ElementExit are separate triggers. Each stays pending until a transition consumes
    /// it or its Reset method clears it.
    /// </summary>
    public void ResetRerun()
    {
        TheAnimator.ResetTrigger("Rerun");
    }

    public void SetRerun()
    {
        TheAnimator.SetTrigger("Rerun");
    }

    public void ResetElementExit()
    {
        TheAnimator.ResetTrigger("ElementExit");
    }

    public void SetElementExit()
    {
        TheAnimator.SetTrigger("ElementExit");
    }

    public bool MouseCon
    {
        get { return TheAnimator.GetBool("MouseCon"); }
        set { TheAnimator.SetBool("MouseCon", value); }
    }
}
