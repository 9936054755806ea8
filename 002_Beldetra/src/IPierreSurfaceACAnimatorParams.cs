/*
 * Declares the same character animator parameters as the Antoine interface, member for member and
 * tag for tag. The one difference is that a LiftRover Reset/Set pair replaces Sip. The two share
 * no base interface, so code written against one cannot accept the other, and any change to a
 * shared member must be made in both.
 */
using UnityEngine;


public interface IPierreSurfaceACAnimatorParams
{
	Animator TheAnimator { get; set; }
	bool Walking { get; set; } //-G-//
	float LeftRight { get; set; } //-G-//
	float TurnAngle { get; set; } //-G-//
	float RotateAngle { get; set; } //-G-//
	void ResetShouldTurn();
	void SetShouldTurn();
	bool ChangeDir { get; set; } //-B-//
	bool Waiting { get; set; } //-G-//
	int IdleRandom { get; set; } //-G-//
	int InventoryAnim { get; set; } //-G-//
	float Speed { get; set; } //-G-//
	/// <summary>
	/// ShouldTurn_ is a property while ShouldTurn is also a Reset/Set pair, so both forms need
	/// implementing.
	/// </summary>
	bool ShouldTurn_ { get; set; } //-G-//
	bool AnimComp { get; set; } //-B-//
	bool Vault { get; set; } //-B-//
	float HeadAngle { get; set; } //-G-//
	bool Talk { get; set; } //-B-//
	int TalkPose { get; set; } //-I-//
	float Jaw { get; set; } //-F-//
	bool AutoJaw { get; set; } //-B-//
	int SuperState { get; set; } //-I-//
	bool WalkBack { get; set; } //-G-//
	float StepDistance { get; set; } //-F-//
	bool Step { get; set; } //-B-//
	float HeadTilt { get; set; } //-F-//
	void ResetDoor();
	void SetDoor();
	void ResetUse();
	void SetUse();
	void ResetGrab();
	void SetGrab();
	float GrabHight { get; set; } //-F-//
	void ResetScope();
	void SetScope();
	void ResetSkippedSequence();
	void SetSkippedSequence();
	void ResetLadderAscend();
	void SetLadderAscend();
	void ResetLadderDescend();
	void SetLadderDescend();
	/// <summary>
	/// TurnOnSpot is tagged -B-, as in the Antoine interface.
	/// </summary>
	bool TurnOnSpot { get; set; } //-B-//
	void ResetLiftRover();
	void SetLiftRover();
}
