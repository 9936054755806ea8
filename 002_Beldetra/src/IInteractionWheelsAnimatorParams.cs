/*
 * Declares wheel UI animator state: Button, Iwheel, Grab and MouseCon flags, an Option int, and
 * Rerun and ElementExit pairs.
 */
using UnityEngine;


public interface IInteractionWheelsAnimatorParams
{
	Animator TheAnimator { get; set; }
	bool Button { get; set; } //-B-//
	bool Iwheel { get; set; } //-B-//
	int Option { get; set; } //-I-//
	bool Grab { get; set; } //-B-//
	void ResetRerun();
	void SetRerun();
	void ResetElementExit();
	void SetElementExit();
	bool MouseCon { get; set; } //-B-//
}
