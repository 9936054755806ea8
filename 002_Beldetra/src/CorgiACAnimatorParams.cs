/*
 * Drives a Unity Animator through one float, "Speed", and three triggers, "Look", "Sit" and
 * "Circle", each with a Set/Reset pair. Speed reads back the Animator's current value rather than
 * a stored copy.
 */
using UnityEngine;

public class CorgiACAnimatorParams : ICorgiACAnimatorParams
{	
	public CorgiACAnimatorParams(){}
	
	public Animator TheAnimator
	{
		get; set;
	}

	public float Speed 
	{
	    get { return TheAnimator.GetFloat("Speed"); }
		set { TheAnimator.SetFloat("Speed", value); }
	}

    public void ResetLook()
    {
        TheAnimator.ResetTrigger("Look");
    }

    public void SetLook()
    {
        TheAnimator.SetTrigger("Look");
    }

    public void ResetSit()
    {
        TheAnimator.ResetTrigger("Sit");
    }

    public void SetSit()
    {
        TheAnimator.SetTrigger("Sit");
    }

    public void ResetCircle()
    {
        TheAnimator.ResetTrigger("Circle");
    }

    public void SetCircle()
    {
        TheAnimator.SetTrigger("Circle");
    }

}
