/*
 * Declares frog TurnAngle, SleepAnimation and Drowsiness values, plus Reset/Set pairs for turn,
 * hop, croak, sleep, take, offer and lift.
 */
using UnityEngine;


public interface IFrogACAnimatorParams
{
	Animator TheAnimator { get; set; }
	float TurnAngle { get; set; } //-F-//
	void ResetTurn();
	void SetTurn();
	void ResetHop();
	void SetHop();
	void ResetCroak();
	void SetCroak();
	void ResetSleep();
	void SetSleep();
	int SleepAnimation { get; set; } //-I-//
	float Drowsiness { get; set; } //-F-//
	/// <summary>
	/// TakeFrog also appears on the prize door and English interfaces.
	/// </summary>
	void ResetTakeFrog();
	void SetTakeFrog();
	void ResetOfferFrog();
	void SetOfferFrog();
	void ResetLiftFrog();
	void SetLiftFrog();
}
