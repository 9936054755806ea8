/*
 * Declares first-person hand flags for grab and point per hand, a ButtonDistance float, and
 * RightButton, SwitchUp and SwitchDown pairs.
 */
using UnityEngine;


public interface IEnglishFpAnimatorParams
{
	Animator TheAnimator { get; set; }
	bool LeftGrab { get; set; } //-B-//
	bool LeftPoint { get; set; } //-B-//
	bool RightGrab { get; set; } //-B-//
	bool RightPoint { get; set; } //-B-//
	void ResetRightButton();
	void SetRightButton();
	float ButtonDistance { get; set; } //-F-//
	void ResetSwitchUp();
	void SetSwitchUp();
	void ResetSwitchDown();
	void SetSwitchDown();
}
