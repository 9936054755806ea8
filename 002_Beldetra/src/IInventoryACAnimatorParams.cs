/*
 * Declares inventory animator state: Open, Equip, Use, Empty, EmptyWithActive, ExamineMenu and
 * DisplayInvButton flags, a Selection int, and PopActiveItem and NoOpen pairs.
 */
using UnityEngine;


public interface IInventoryACAnimatorParams
{
	Animator TheAnimator { get; set; }
	bool Open { get; set; } //-B-//
	bool Equip { get; set; } //-B-//
	bool Use { get; set; } //-B-//
	int Selection { get; set; } //-I-//
	bool Empty { get; set; } //-B-//
	bool EmptyWithActive { get; set; } //-B-//
	void ResetPopActiveItem();
	void SetPopActiveItem();
	bool ExamineMenu { get; set; } //-B-//
	bool DisplayInvButton { get; set; } //-B-//
	void ResetNoOpen();
	void SetNoOpen();
}
