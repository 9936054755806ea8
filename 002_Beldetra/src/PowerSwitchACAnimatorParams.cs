/*
 * Sets or clears the PowerSwitch trigger on an assigned Animator. Calling either method before
 * TheAnimator is assigned throws NullReferenceException.
 */
using UnityEngine;


public class PowerSwitchACAnimatorParams : IPowerSwitchACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// PowerSwitch  	( Trigger )
	// Setter
	public void ResetPowerSwitch()
	{
		TheAnimator.ResetTrigger("PowerSwitch");
	}
	
	public void SetPowerSwitch()
	{
		TheAnimator.SetTrigger("PowerSwitch");
	}
		
}
