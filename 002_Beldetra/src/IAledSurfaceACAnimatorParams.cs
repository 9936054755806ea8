/*
 * Declares animator parameters for a walking, talking character. It holds a settable Animator and
 * typed properties for movement, head, talk and step values. Reset/Set method pairs are named for
 * actions such as doors, ladders, ship doors, airlock, binoculars and ship exit.
 */
using UnityEngine;


public interface IAledSurfaceACAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetAnyStateTrigger();
	void SetAnyStateTrigger();
	int AnyStateHash { get; set; }
	/// <summary>
	/// In this interface the -B-, -F- and -I- tags sit only on bool, float and int members, while
	/// -G- appears on all three types.
	/// </summary>
	bool Walking { get; set; } //-G-//
	float LeftRight { get; set; } //-G-//
	float TurnAngle { get; set; } //-G-//
	float RotateAngle { get; set; } //-G-//
	void ResetShouldTurn();
	void SetShouldTurn();
	bool ChangeDir { get; set; } //-B-//
	bool Waiting { get; set; } //-G-//
	int InventoryAnim { get; set; } //-G-//
	float Speed { get; set; } //-G-//
	/// <summary>
	/// ShouldTurn_ is a property and ShouldTurn is also a Reset/Set pair, so an implementer must
	/// supply both forms.
	/// </summary>
	bool ShouldTurn_ { get; set; } //-G-//
	bool AnimComp { get; set; } //-B-//
	bool Vault { get; set; } //-B-//
	float HeadAngle { get; set; } //-G-//
	bool Talk { get; set; } //-B-//
	int TalkPose { get; set; } //-I-//
	float Jaw { get; set; } //-F-//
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
	void ResetAledSpillage();
	void SetAledSpillage();
	void ResetLadderAscend();
	void SetLadderAscend();
	void ResetLadderDescend();
	void SetLadderDescend();
	/// <summary>
	/// Kllo and AnyStateHash carry no tag comment, unlike the typed members around them.
	/// </summary>
	float Kllo { get; set; }
	bool TurnOnSpot { get; set; } //-G-//
	void ResetShipDoor1();
	void SetShipDoor1();
	void ResetShipDoor2();
	void SetShipDoor2();
	void ResetEngineeringLadderUp();
	void SetEngineeringLadderUp();
	void ResetEngineeringLadderDown();
	void SetEngineeringLadderDown();
	void ResetAirlockDoor();
	void SetAirlockDoor();
	void ResetBinoculars();
	void SetBinoculars();
	bool BinocularsLook { get; set; } //-B-//
	void ResetShipExit();
	void SetShipExit();
}
