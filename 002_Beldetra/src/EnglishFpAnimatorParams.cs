/*
 * Gives typed access to an Animator's left and right grab and point bools, the ButtonDistance
 * float and three triggers. Each member forwards to TheAnimator by name, so it must be assigned
 * first.
 */
using UnityEngine;

public class EnglishFpAnimatorParams : IEnglishFpAnimatorParams
{
    public Animator TheAnimator { get; set; }

    public bool LeftGrab
    {
        get { return TheAnimator.GetBool("LeftGrab"); }
        set { TheAnimator.SetBool("LeftGrab", value); }
    }

    public bool LeftPoint
    {
        get { return TheAnimator.GetBool("LeftPoint"); }
        set { TheAnimator.SetBool("LeftPoint", value); }
    }

    public bool RightGrab
    {
        get { return TheAnimator.GetBool("RightGrab"); }
        set { TheAnimator.SetBool("RightGrab", value); }
    }

    public bool RightPoint
    {
        get { return TheAnimator.GetBool("RightPoint"); }
        set { TheAnimator.SetBool("RightPoint", value); }
    }

    /// <summary>
    /// The RightButton trigger stays pending until a transition consumes it, and ResetRightButton
    /// drops it if it has not been consumed.
    /// </summary>
    public void ResetRightButton()
    {
        TheAnimator.ResetTrigger("RightButton");
    }

    public void SetRightButton()
    {
        TheAnimator.SetTrigger("RightButton");
    }

    public float ButtonDistance
    {
        get { return TheAnimator.GetFloat("ButtonDistance"); }
        set { TheAnimator.SetFloat("ButtonDistance", value); }
    }

    /// <summary>
    /// SwitchUp and SwitchDown are separate triggers, so both can be pending at the same time.
    /// </summary>
    public void ResetSwitchUp()
    {
        TheAnimator.ResetTrigger("SwitchUp");
    }

    public void SetSwitchUp()
    {
        TheAnimator.SetTrigger("SwitchUp");
    }

    public void ResetSwitchDown()
    {
        TheAnimator.ResetTrigger("SwitchDown");
    }

    public void SetSwitchDown()
    {
        TheAnimator.SetTrigger("SwitchDown");
    }
}
