/*
 * Declares four Reset/Set pairs, Cupboard, UnscrewCupboard, TakeMotor and OpenCupboardEmpty, all
 * also present on the English interface.
 */
using UnityEngine;


public interface ICupboardACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetCupboard();
	void SetCupboard();
	void ResetUnscrewCupboard();
	void SetUnscrewCupboard();
	void ResetTakeMotor();
	void SetTakeMotor();
	void ResetOpenCupboardEmpty();
	void SetOpenCupboardEmpty();
}
