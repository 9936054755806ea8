/*
 * Declares a fixed catalogue of animator states for ISignalsGroup. Each state is a
 * SignalStateMachineState built from a dot-separated state path and an integer. Every field is
 * created with its instance, so each new group object holds its own set of state objects.
 * GetStateList gathers the fields into a fresh list of fifty-nine entries, in a hand-written order
 * that follows declaration order here. Only the explicit Add calls link a field to the list, so
 * fields and calls must be edited together.
 */
using System.Collections.Generic;
using UnityEngine;
using Calratec.Signals;

/// <summary>
/// Implements ISignalsGroup through field declarations plus one list-building method. There is no
/// constructor, so the field initializers are the only setup, and they run for every instance.
/// </summary>
public class AledAnimatorSignals : ISignalsGroup
{
	/// <summary>
	/// Each field takes its name from the last two path segments joined by an underscore, so "Base
	/// Layer.CockpitSeat.SittingIdle" becomes CockpitSeat_SittingIdle. The integer is passed to the
	/// constructor as a literal and nothing in this file computes it from the path, so editing a
	/// path string leaves its number as it was.
	/// </summary>
	public SignalStateMachineState CockpitSeat_SittingIdle = new SignalStateMachineState("Base Layer.CockpitSeat.SittingIdle", 935617467);
	public SignalStateMachineState CockpitSeat_SittingIdle2 = new SignalStateMachineState("Base Layer.CockpitSeat.SittingIdle2", 1179717738);
	public SignalStateMachineState CockpitSeat_HandMug = new SignalStateMachineState("Base Layer.CockpitSeat.HandMug", 965002235);
	/// <summary>
	/// Several leaf names repeat under different parents, such as DrinkingIdle here and again under
	/// CockpitMiniGame. Only the full path, and the field prefix taken from it, tells such fields
	/// apart.
	/// </summary>
	public SignalStateMachineState CockpitSeat_DrinkingIdle = new SignalStateMachineState("Base Layer.CockpitSeat.DrinkingIdle", -29215430);
	public SignalStateMachineState CockpitSeat_DrinkingStart = new SignalStateMachineState("Base Layer.CockpitSeat.DrinkingStart", 881462870);
	public SignalStateMachineState CockpitSeat_DrinkingSipEnglishMug = new SignalStateMachineState("Base Layer.CockpitSeat.DrinkingSipEnglishMug", 53420723);
	public SignalStateMachineState CockpitSeat_DrinkingSpit = new SignalStateMachineState("Base Layer.CockpitSeat.DrinkingSpit", -854696486);
	public SignalStateMachineState CockpitSeat_DrinkingSpitIdle = new SignalStateMachineState("Base Layer.CockpitSeat.DrinkingSpitIdle", 718106038);
	public SignalStateMachineState CockpitSeat_DrinkingSpitFinish = new SignalStateMachineState("Base Layer.CockpitSeat.DrinkingSpitFinish", 770418749);
	public SignalStateMachineState CockpitSeat_DrinkingLoop = new SignalStateMachineState("Base Layer.CockpitSeat.DrinkingLoop", -2093376063);
	public SignalStateMachineState CockpitSeat_Spillage = new SignalStateMachineState("Base Layer.CockpitSeat.Spillage", 186701700);
	public SignalStateMachineState CockpitSeat_SittingGlance = new SignalStateMachineState("Base Layer.CockpitSeat.SittingGlance", 354341524);
	public SignalStateMachineState CockpitSeat_SittingIdleSpillage = new SignalStateMachineState("Base Layer.CockpitSeat.SittingIdleSpillage", -1495197153);
	public SignalStateMachineState CockpitSeat_RemoveJoystick = new SignalStateMachineState("Base Layer.CockpitSeat.RemoveJoystick", 54875160);
	/// <summary>
	/// From here the paths gain a fourth segment for nested sub-state machines. The field name
	/// keeps only the innermost machine and the state, so "Base
	/// Layer.CockpitSeat.LookPose1.SittingLooking" becomes LookPose1_SittingLooking and the
	/// CockpitSeat segment is dropped.
	/// </summary>
	public SignalStateMachineState LookPose1_SittingLooking = new SignalStateMachineState("Base Layer.CockpitSeat.LookPose1.SittingLooking", 2101830583);
	public SignalStateMachineState LookPose1_SittingTurnToLook = new SignalStateMachineState("Base Layer.CockpitSeat.LookPose1.SittingTurnToLook", -1475311270);
	public SignalStateMachineState LookPose1_SittingTurnLookAway = new SignalStateMachineState("Base Layer.CockpitSeat.LookPose1.SittingTurnLookAway", 1323425300);
	public SignalStateMachineState LookPose2_SittingTurnToLookStick = new SignalStateMachineState("Base Layer.CockpitSeat.LookPose2.SittingTurnToLookStick", 1315837876);
	public SignalStateMachineState LookPose2_SittingLookingStick = new SignalStateMachineState("Base Layer.CockpitSeat.LookPose2.SittingLookingStick", -1856727262);
	public SignalStateMachineState LookPose2_SittingTurnLookAwayStick = new SignalStateMachineState("Base Layer.CockpitSeat.LookPose2.SittingTurnLookAwayStick", -383987750);
	/// <summary>
	/// CockpitMiniGame holds its own DrinkingIdle, DrinkingLoop and DrinkingStart, which share leaf
	/// names with the CockpitSeat states above. Picking the wrong field of such a pair targets the
	/// other sub-machine's state.
	/// </summary>
	public SignalStateMachineState CockpitMiniGame_HolyCow = new SignalStateMachineState("Base Layer.CockpitSeat.CockpitMiniGame.HolyCow", -342488582);
	public SignalStateMachineState CockpitMiniGame_DrinkingIdle = new SignalStateMachineState("Base Layer.CockpitSeat.CockpitMiniGame.DrinkingIdle", -1467986081);
	public SignalStateMachineState CockpitMiniGame_DrinkingGoEasy = new SignalStateMachineState("Base Layer.CockpitSeat.CockpitMiniGame.DrinkingGoEasy", 549149761);
	public SignalStateMachineState CockpitMiniGame_DrinkingLoop = new SignalStateMachineState("Base Layer.CockpitSeat.CockpitMiniGame.DrinkingLoop", -704911452);
	public SignalStateMachineState CockpitMiniGame_DrinkingStart = new SignalStateMachineState("Base Layer.CockpitSeat.CockpitMiniGame.DrinkingStart", 151280123);
	/// <summary>
	/// LookPoseSpillage_SpitTurnToLook and Sleeping_SpitTurnToLook share a leaf name but have
	/// different parents and different integers, so they are another pair told apart only by the
	/// prefix.
	/// </summary>
	public SignalStateMachineState LookPoseSpillage_SpitTurnToLook = new SignalStateMachineState("Base Layer.CockpitSeat.LookPoseSpillage.SpitTurnToLook", -1917908348);
	public SignalStateMachineState LookPoseSpillage_PostSpillageTurnLook = new SignalStateMachineState("Base Layer.CockpitSeat.LookPoseSpillage.PostSpillageTurnLook", -2123459622);
	public SignalStateMachineState LookPoseSpillage_PostSpillageTurnAway = new SignalStateMachineState("Base Layer.CockpitSeat.LookPoseSpillage.PostSpillageTurnAway", 202106121);
	public SignalStateMachineState Sleeping_SleepingIdle = new SignalStateMachineState("Base Layer.CockpitSeat.Sleeping.SleepingIdle", -70591782);
	public SignalStateMachineState Sleeping_SleepingWakeUp = new SignalStateMachineState("Base Layer.CockpitSeat.Sleeping.SleepingWakeUp", -1490357403);
	public SignalStateMachineState Sleeping_SpitTurnToLook = new SignalStateMachineState("Base Layer.CockpitSeat.Sleeping.SpitTurnToLook", -147783491);
	public SignalStateMachineState Sleeping_PickUpController = new SignalStateMachineState("Base Layer.CockpitSeat.Sleeping.PickUpController", -833787344);
	/// <summary>
	/// The Controller group holds nine states nested in CockpitSeat and follows the same naming
	/// rule. Its entries are added to the list right after the Sleeping ones.
	/// </summary>
	public SignalStateMachineState Controller_HandController = new SignalStateMachineState("Base Layer.CockpitSeat.Controller.HandController", 92078620);
	public SignalStateMachineState Controller_ControllerNoJoy = new SignalStateMachineState("Base Layer.CockpitSeat.Controller.ControllerNoJoy", -434339248);
	public SignalStateMachineState Controller_ControllerTurnAway = new SignalStateMachineState("Base Layer.CockpitSeat.Controller.ControllerTurnAway", 1154166324);
	public SignalStateMachineState Controller_ControllerTurn = new SignalStateMachineState("Base Layer.CockpitSeat.Controller.ControllerTurn", 1043938336);
	public SignalStateMachineState Controller_Controller = new SignalStateMachineState("Base Layer.CockpitSeat.Controller.Controller", 1958281410);
	public SignalStateMachineState Controller_ControllerLook = new SignalStateMachineState("Base Layer.CockpitSeat.Controller.ControllerLook", 891551077);
	public SignalStateMachineState Controller_HandFloppy = new SignalStateMachineState("Base Layer.CockpitSeat.Controller.HandFloppy", 1558202724);
	public SignalStateMachineState Controller_HandFloppyEnd = new SignalStateMachineState("Base Layer.CockpitSeat.Controller.HandFloppyEnd", -153222971);
	public SignalStateMachineState Controller_InstallDriver = new SignalStateMachineState("Base Layer.CockpitSeat.Controller.InstallDriver", 1213713909);
	/// <summary>
	/// The paths switch from CockpitSeat to a second top-level machine, FixingBeagle. Its states
	/// have three segments again, so the field prefix is the machine name itself.
	/// </summary>
	public SignalStateMachineState FixingBeagle_TinkerStart = new SignalStateMachineState("Base Layer.FixingBeagle.TinkerStart", -1325805568);
	public SignalStateMachineState FixingBeagle_TinkerLoop = new SignalStateMachineState("Base Layer.FixingBeagle.TinkerLoop", 1319507410);
	public SignalStateMachineState FixingBeagle_TinkerInpsectStart = new SignalStateMachineState("Base Layer.FixingBeagle.TinkerInpsectStart", -1610384084);
	public SignalStateMachineState FixingBeagle_TinkerInspect = new SignalStateMachineState("Base Layer.FixingBeagle.TinkerInspect", 312269504);
	public SignalStateMachineState FixingBeagle_TinkerInspectContinue = new SignalStateMachineState("Base Layer.FixingBeagle.TinkerInspectContinue", -284933777);
	public SignalStateMachineState FixingBeagle_TinkerInspectEnd = new SignalStateMachineState("Base Layer.FixingBeagle.TinkerInspectEnd", 728764921);
	public SignalStateMachineState FixingBeagle_TinkerLook = new SignalStateMachineState("Base Layer.FixingBeagle.TinkerLook", -993797058);
	public SignalStateMachineState FixingBeagle_TinkerLookLoop = new SignalStateMachineState("Base Layer.FixingBeagle.TinkerLookLoop", -371952846);
	public SignalStateMachineState FixingBeagle_TinkerLookAway = new SignalStateMachineState("Base Layer.FixingBeagle.TinkerLookAway", -288044019);
	public SignalStateMachineState FixingBeagle_TinkerTalkLook = new SignalStateMachineState("Base Layer.FixingBeagle.TinkerTalkLook", 440703411);
	public SignalStateMachineState FixingBeagle_TinkerTalking = new SignalStateMachineState("Base Layer.FixingBeagle.TinkerTalking", -1201568991);
	public SignalStateMachineState FixingBeagle_TinkerTalkLookAway = new SignalStateMachineState("Base Layer.FixingBeagle.TinkerTalkLookAway", -1843454817);
	/// <summary>
	/// Screwdriver is nested inside FixingBeagle, so its paths have four segments. As with the
	/// cockpit sub-machines, the field name keeps only Screwdriver and the state.
	/// </summary>
	public SignalStateMachineState Screwdriver_TakeScrewdriverAway = new SignalStateMachineState("Base Layer.FixingBeagle.Screwdriver.TakeScrewdriverAway", -1831407173);
	public SignalStateMachineState Screwdriver_TakeScrewdriverLook = new SignalStateMachineState("Base Layer.FixingBeagle.Screwdriver.TakeScrewdriverLook", 531859304);
	public SignalStateMachineState Screwdriver_TakeScrewdriverTurnAway = new SignalStateMachineState("Base Layer.FixingBeagle.Screwdriver.TakeScrewdriverTurnAway", 1161648291);
	public SignalStateMachineState Screwdriver_TakeScrewdriver = new SignalStateMachineState("Base Layer.FixingBeagle.Screwdriver.TakeScrewdriver", 75625789);
	public SignalStateMachineState Screwdriver_TakeScrewdriverTurnLook = new SignalStateMachineState("Base Layer.FixingBeagle.Screwdriver.TakeScrewdriverTurnLook", -933745040);
	/// <summary>
	/// This path and integer match Movement_Walking in AledSurfaceACAnimatorSignals exactly. The
	/// two are separate objects in separate groups, so a change to one file's pair is not carried
	/// to the other.
	/// </summary>
	public SignalStateMachineState Movement_Walking = new SignalStateMachineState("Base Layer.Movement.walking", -1815717789);
	/// <summary>
	/// Returns a new List on every call, so adding to or removing from the returned list does not
	/// affect the fields or the lists from other calls.
	/// </summary>
	public List<SignalStateMachineState> GetStateList()
	{
		// No capacity is given, so the list grows as the Add calls run, ending at fifty-nine
		// entries, one per field.
		List<SignalStateMachineState> states = new List<SignalStateMachineState>();
		// The order of these calls sets the order of the returned list, and here it follows
		// declaration order group by group.
		states.Add(CockpitSeat_SittingIdle);
		states.Add(CockpitSeat_SittingIdle2);
		states.Add(CockpitSeat_HandMug);
		states.Add(CockpitSeat_DrinkingIdle);
		states.Add(CockpitSeat_DrinkingStart);
		states.Add(CockpitSeat_DrinkingSipEnglishMug);
		states.Add(CockpitSeat_DrinkingSpit);
		states.Add(CockpitSeat_DrinkingSpitIdle);
		states.Add(CockpitSeat_DrinkingSpitFinish);
		states.Add(CockpitSeat_DrinkingLoop);
		states.Add(CockpitSeat_Spillage);
		states.Add(CockpitSeat_SittingGlance);
		states.Add(CockpitSeat_SittingIdleSpillage);
		states.Add(CockpitSeat_RemoveJoystick);
		states.Add(LookPose1_SittingLooking);
		states.Add(LookPose1_SittingTurnToLook);
		states.Add(LookPose1_SittingTurnLookAway);
		states.Add(LookPose2_SittingTurnToLookStick);
		states.Add(LookPose2_SittingLookingStick);
		states.Add(LookPose2_SittingTurnLookAwayStick);
		states.Add(CockpitMiniGame_HolyCow);
		states.Add(CockpitMiniGame_DrinkingIdle);
		states.Add(CockpitMiniGame_DrinkingGoEasy);
		states.Add(CockpitMiniGame_DrinkingLoop);
		states.Add(CockpitMiniGame_DrinkingStart);
		states.Add(LookPoseSpillage_SpitTurnToLook);
		states.Add(LookPoseSpillage_PostSpillageTurnLook);
		states.Add(LookPoseSpillage_PostSpillageTurnAway);
		states.Add(Sleeping_SleepingIdle);
		states.Add(Sleeping_SleepingWakeUp);
		states.Add(Sleeping_SpitTurnToLook);
		states.Add(Sleeping_PickUpController);
		states.Add(Controller_HandController);
		states.Add(Controller_ControllerNoJoy);
		states.Add(Controller_ControllerTurnAway);
		states.Add(Controller_ControllerTurn);
		states.Add(Controller_Controller);
		states.Add(Controller_ControllerLook);
		states.Add(Controller_HandFloppy);
		states.Add(Controller_HandFloppyEnd);
		states.Add(Controller_InstallDriver);
		states.Add(FixingBeagle_TinkerStart);
		states.Add(FixingBeagle_TinkerLoop);
		states.Add(FixingBeagle_TinkerInpsectStart);
		states.Add(FixingBeagle_TinkerInspect);
		states.Add(FixingBeagle_TinkerInspectContinue);
		states.Add(FixingBeagle_TinkerInspectEnd);
		states.Add(FixingBeagle_TinkerLook);
		states.Add(FixingBeagle_TinkerLookLoop);
		states.Add(FixingBeagle_TinkerLookAway);
		states.Add(FixingBeagle_TinkerTalkLook);
		states.Add(FixingBeagle_TinkerTalking);
		states.Add(FixingBeagle_TinkerTalkLookAway);
		states.Add(Screwdriver_TakeScrewdriverAway);
		states.Add(Screwdriver_TakeScrewdriverLook);
		states.Add(Screwdriver_TakeScrewdriverTurnAway);
		states.Add(Screwdriver_TakeScrewdriver);
		states.Add(Screwdriver_TakeScrewdriverTurnLook);
		// A field declared without a matching Add here is still created with the object but never
		// appears in the returned list.
		states.Add(Movement_Walking);

		// The fields are public and not readonly, so any reassignment made before this call shows
		// up in the list it returns.
		return states;
	}
}
