/*
 * Gives typed access to an Animator's TurnAngle float and Turn trigger, the triggers for hop,
 * croak and sleep, and the SleepAnimation int and Drowsiness float. It also exposes three triggers
 * for taking, offering and lifting. Each member forwards to TheAnimator by name, so it must be
 * assigned before use.
 */
using UnityEngine;

public class FrogACAnimatorParams : IFrogACAnimatorParams
{
    public Animator TheAnimator { get; set; }

    /// <summary>
    /// Writing TurnAngle does not raise Turn; a caller that needs both must set the float and call
    /// SetTurn separately.
    /// </summary>
    public float TurnAngle
    {
        get { return TheAnimator.GetFloat("TurnAngle"); }
        set { TheAnimator.SetFloat("TurnAngle", value); }
    }

    public void ResetTurn()
    {
        TheAnimator.ResetTrigger("Turn");
    }

    public void SetTurn()
    {
        TheAnimator.SetTrigger("Turn");
    }

    public void ResetHop()
    {
        TheAnimator.ResetTrigger("Hop");
    }

    public void SetHop()
    {
        TheAnimator.SetTrigger("Hop");
    }

    public void ResetCroak()
    {
        TheAnimator.ResetTrigger("Croak");
    }

    public void SetCroak()
    {
        TheAnimator.SetTrigger("Croak");
    }

    /// <summary>
    /// The Sleep trigger is separate from SleepAnimation and Drowsiness, and writing those two
    /// values never raises it.
    /// </summary>
    public void ResetSleep()
    {
        TheAnimator.ResetTrigger("Sleep");
    }

    public void SetSleep()
    {
        TheAnimator.SetTrigger("Sleep");
    }

    public int SleepAnimation
    {
        get { return TheAnimator.GetInteger("SleepAnimation"); }
        set { TheAnimator.SetInteger("SleepAnimation", value); }
    }

    public float Drowsiness
    {
        get { return TheAnimator.GetFloat("Drowsiness"); }
        set { TheAnimator.SetFloat("Drowsiness", value); }
    }

    /// <summary>
    /// The TakeFrog trigger here acts only on this instance's Animator. EnglishAnimatorParams has
    /// its own TakeFrog trigger, which acts on whatever Animator that instance holds.
    /// </summary>
    public void ResetTakeFrog()
    {
        TheAnimator.ResetTrigger("TakeFrog");
    }

    public void SetTakeFrog()
    {
        TheAnimator.SetTrigger("TakeFrog");
    }

    public void ResetOfferFrog()
    {
        TheAnimator.ResetTrigger("OfferFrog");
    }

    public void SetOfferFrog()
    {
        TheAnimator.SetTrigger("OfferFrog");
    }

    public void ResetLiftFrog()
    {
        TheAnimator.ResetTrigger("LiftFrog");
    }

    public void SetLiftFrog()
    {
        TheAnimator.SetTrigger("LiftFrog");
    }
}
