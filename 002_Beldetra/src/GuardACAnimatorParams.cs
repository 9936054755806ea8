/*
 * Gives typed access to an Animator's Speed float and many independent triggers, including ones
 * for salute, tea, phone, computer, key, walk, button and newspaper. Each Set method raises its
 * trigger, which stays pending until a transition consumes it. Each Reset method clears its
 * trigger, which stops an unused one from firing later.
 */
using UnityEngine;

public class GuardACAnimatorParams : IGuardACAnimatorParams
{
    public Animator TheAnimator { get; set; }

    public void ResetSalute()
    {
        TheAnimator.ResetTrigger("Salute");
    }

    public void SetSalute()
    {
        TheAnimator.SetTrigger("Salute");
    }

    /// <summary>
    /// Speed is an unclamped float that is written straight to the Animator.
    /// </summary>
    public float Speed
    {
        get { return TheAnimator.GetFloat("Speed"); }
        set { TheAnimator.SetFloat("Speed", value); }
    }

    /// <summary>
    /// Tea1 and Tea2 are distinct triggers, and likewise Phone1/Phone2 and Computer1/Computer2
    /// below, so raising one of a pair leaves the other unchanged.
    /// </summary>
    public void ResetTea1()
    {
        TheAnimator.ResetTrigger("Tea1");
    }

    public void SetTea1()
    {
        TheAnimator.SetTrigger("Tea1");
    }

    public void ResetTea2()
    {
        TheAnimator.ResetTrigger("Tea2");
    }

    public void SetTea2()
    {
        TheAnimator.SetTrigger("Tea2");
    }

    public void ResetPhone1()
    {
        TheAnimator.ResetTrigger("Phone1");
    }

    public void SetPhone1()
    {
        TheAnimator.SetTrigger("Phone1");
    }

    public void ResetPhone2()
    {
        TheAnimator.ResetTrigger("Phone2");
    }

    public void SetPhone2()
    {
        TheAnimator.SetTrigger("Phone2");
    }

    public void ResetPlatter()
    {
        TheAnimator.ResetTrigger("Platter");
    }

    public void SetPlatter()
    {
        TheAnimator.SetTrigger("Platter");
    }

    public void ResetBookcase()
    {
        TheAnimator.ResetTrigger("Bookcase");
    }

    public void SetBookcase()
    {
        TheAnimator.SetTrigger("Bookcase");
    }

    public void ResetComputer1()
    {
        TheAnimator.ResetTrigger("Computer1");
    }

    public void SetComputer1()
    {
        TheAnimator.SetTrigger("Computer1");
    }

    public void ResetComputer2()
    {
        TheAnimator.ResetTrigger("Computer2");
    }

    public void SetComputer2()
    {
        TheAnimator.SetTrigger("Computer2");
    }

    public void ResetKey()
    {
        TheAnimator.ResetTrigger("Key");
    }

    public void SetKey()
    {
        TheAnimator.SetTrigger("Key");
    }

    /// <summary>
    /// Walk is a trigger, separate from the Speed float, so raising it does not change Speed.
    /// </summary>
    public void ResetWalk()
    {
        TheAnimator.ResetTrigger("Walk");
    }

    public void SetWalk()
    {
        TheAnimator.SetTrigger("Walk");
    }

    /// <summary>
    /// The Button trigger on this class is unrelated to the RightButton trigger in
    /// EnglishFpAnimatorParams, because each instance acts only on its own Animator.
    /// </summary>
    public void ResetButton()
    {
        TheAnimator.ResetTrigger("Button");
    }

    public void SetButton()
    {
        TheAnimator.SetTrigger("Button");
    }

    public void ResetNewspaper()
    {
        TheAnimator.ResetTrigger("Newspaper");
    }

    public void SetNewspaper()
    {
        TheAnimator.SetTrigger("Newspaper");
    }
}
