/*
 * Declares a TakeMotor pair, also on the cupboard and English interfaces.
 */
using UnityEngine;


public interface IMotorACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetTakeMotor();
	void SetTakeMotor();
}
