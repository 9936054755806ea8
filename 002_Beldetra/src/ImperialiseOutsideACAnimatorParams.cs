/*
 * Wraps an Animator's open bool and Landing trigger. The bool persists until it is changed, while
 * the trigger clears once a transition consumes it.
 */
using UnityEngine;

public class ImperialiseOutsideACAnimatorParams : IImperialiseOutsideACAnimatorParams
{
    public Animator TheAnimator { get; set; }

    /// <summary>
    /// The parameter string is lower-case open while the property is named Open, and the string is
    /// what has to match the controller.
    /// </summary>
    public bool Open
    {
        get { return TheAnimator.GetBool("open"); }
        set { TheAnimator.SetBool("open", value); }
    }

    public void ResetLanding()
    {
        TheAnimator.ResetTrigger("Landing");
    }

    public void SetLanding()
    {
        TheAnimator.SetTrigger("Landing");
    }
}
