/*
 * Sets or clears the "ClawMachineOff" trigger; ResetClawMachineOff cancels it only while no
 * transition has consumed it yet.
 */
using UnityEngine;

public class ClawMachineControlsACAnimatorParams : IClawMachineControlsACAnimatorParams
{	
	public ClawMachineControlsACAnimatorParams(){}
	
	public Animator TheAnimator
	{
		get; set;
	}
	
	public void ResetClawMachineOff()
	{
		TheAnimator.ResetTrigger("ClawMachineOff");
	}
	
	public void SetClawMachineOff()
	{
		TheAnimator.SetTrigger("ClawMachineOff");
	}
}
