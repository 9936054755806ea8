/*
 * Declares the largest animator parameter set here, for a character that walks, sits, talks, bikes
 * and performs many scripted interactions. Beside the Animator and the AnyState trigger and hash,
 * it holds typed values for locomotion, head pose, talking, sitting, treadmill, fridge, claw
 * machine, fatigue and helmet. Reset/Set method pairs are named for each action, from doors and
 * ladders to tea, vacuum, cupboard, crate and ship entry. It shares most of the Aled interface's
 * members but lacks that interface's Binoculars members. No interface shown inherits from another,
 * so a shared member must be declared in each interface separately.
 */
using UnityEngine;


public interface IEnglishAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetAnyStateTrigger();
	void SetAnyStateTrigger();
	/// <summary>
	/// AnyStateHash is an untagged int beside the AnyStateTrigger pair, as in the Aled interface.
	/// </summary>
	int AnyStateHash { get; set; }
	/// <summary>
	/// Here -B-, -F- and -I- tags sit only on bool, float and int members, and -G- covers all three
	/// types.
	/// </summary>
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
	bool Sitting { get; set; } //-B-//
	bool SittingSofa { get; set; } //-B-//
	float Speed { get; set; } //-G-//
	/// <summary>
	/// ShouldTurn_ is a property while ShouldTurn is also a Reset/Set pair, so both need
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
	void ResetVacuum();
	void SetVacuum();
	void ResetNoVacuum();
	void SetNoVacuum();
	void ResetToaster();
	void SetToaster();
	void ResetTraytable();
	void SetTraytable();
	void ResetHandCup();
	void SetHandCup();
	void ResetMakeTea();
	void SetMakeTea();
	void ResetSkippedSequence();
	void SetSkippedSequence();
	void ResetAledSpillage();
	void SetAledSpillage();
	/// <summary>
	/// The DoorTutorial pair also appears on both door interfaces.
	/// </summary>
	void ResetDoorTutorial();
	void SetDoorTutorial();
	void ResetLadderAscend();
	void SetLadderAscend();
	void ResetLadderDescend();
	void SetLadderDescend();
	void ResetHatchOpen();
	void SetHatchOpen();
	void ResetHatchStuck();
	void SetHatchStuck();
	float Kllo { get; set; }
	bool Treadmill { get; set; } //-B-//
	bool Fridge { get; set; } //-B-//
	/// <summary>
	/// TurnOnSpot is tagged -B- here but -G- in the Aled interface.
	/// </summary>
	bool TurnOnSpot { get; set; } //-B-//
	void ResetEjectFloppy();
	void SetEjectFloppy();
	void ResetPaperclip();
	void SetPaperclip();
	void ResetShipDoor1();
	void SetShipDoor1();
	void ResetShipDoor2();
	void SetShipDoor2();
	/// <summary>
	/// Treadmill is a bool property while TreadmillUp is a separate Reset/Set pair.
	/// </summary>
	void ResetTreadmillUp();
	void SetTreadmillUp();
	void ResetFairyLiquid();
	void SetFairyLiquid();
	void ResetEngineeringLadderUp();
	void SetEngineeringLadderUp();
	void ResetEngineeringLadderDown();
	void SetEngineeringLadderDown();
	void ResetTrip();
	void SetTrip();
	void ResetAirlockDoor();
	void SetAirlockDoor();
	bool Bike { get; set; } //-B-//
	float Pedalling { get; set; } //-F-//
	void ResetOpenGate();
	void SetOpenGate();
	void ResetPowerSwitch();
	void SetPowerSwitch();
	/// <summary>
	/// The Cupboard, UnscrewCupboard, TakeMotor and OpenCupboardEmpty pairs match the four pairs of
	/// the cupboard interface by name.
	/// </summary>
	void ResetCupboard();
	void SetCupboard();
	void ResetToolbox();
	void SetToolbox();
	void ResetGiveMotor();
	void SetGiveMotor();
	void ResetGiveScrewdriver();
	void SetGiveScrewdriver();
	void ResetUnscrewCupboard();
	void SetUnscrewCupboard();
	void ResetTakeMotor();
	void SetTakeMotor();
	void ResetUseMetalDetector();
	void SetUseMetalDetector();
	void ResetTakeFrog();
	void SetTakeFrog();
	void ResetTakePurse();
	void SetTakePurse();
	void ResetAtlas();
	void SetAtlas();
	void ResetClawMachineOff();
	void SetClawMachineOff();
	/// <summary>
	/// ClawMachine is a bool property, distinct from the ClawMachineOff pair shared with the claw
	/// machine controls interface.
	/// </summary>
	bool ClawMachine { get; set; } //-B-//
	void ResetLockedDoor();
	void SetLockedDoor();
	void ResetOpenCrate();
	void SetOpenCrate();
	void ResetOpenCupboardEmpty();
	void SetOpenCupboardEmpty();
	void ResetUseTrowel();
	void SetUseTrowel();
	void ResetUsePurse();
	void SetUsePurse();
	void ResetShipExit();
	void SetShipExit();
	/// <summary>
	/// ShipExit, ShipEnter, ExitShip and EnterShip are four distinct pairs; names differing only in
	/// word order are separate parameters.
	/// </summary>
	void ResetShipEnter();
	void SetShipEnter();
	void ResetExitShip();
	void SetExitShip();
	void ResetEnterShip();
	void SetEnterShip();
	void ResetUpperDeckLadderStart();
	void SetUpperDeckLadderStart();
	void ResetLowerDeckLadderStart();
	void SetLowerDeckLadderStart();
	void ResetOutsideLadderDown();
	void SetOutsideLadderDown();
	void ResetOutsideLadderUp();
	void SetOutsideLadderUp();
	/// <summary>
	/// Fatigue, like Kllo, is an untagged float.
	/// </summary>
	float Fatigue { get; set; }
	bool WearingHelmet { get; set; } //-B-//
}
