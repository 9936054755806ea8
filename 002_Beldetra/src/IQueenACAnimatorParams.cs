/*
 * Declares a Speed float and Reset/Set pairs for button, turn, start and continue.
 */
using UnityEngine;


public interface IQueenACAnimatorParams
{
	Animator TheAnimator { get; set; }
	float Speed { get; set; } //-F-//
	void ResetButton();
	void SetButton();
	void ResetTurn();
	void SetTurn();
	void ResetStart();
	void SetStart();
	void ResetContinue();
	void SetContinue();
}
