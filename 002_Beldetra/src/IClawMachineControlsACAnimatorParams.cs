/*
 * Declares an Animator reference with one ClawMachineOff Reset/Set pair.
 */
using UnityEngine;


public interface IClawMachineControlsACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetClawMachineOff();
	void SetClawMachineOff();
}
