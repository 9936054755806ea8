/*
 * Declares one PowerSwitch Reset/Set pair, also present on the English interface.
 */
using UnityEngine;


public interface IPowerSwitchACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetPowerSwitch();
	void SetPowerSwitch();
}
