/*
 * Lists the animator states of a surface controller as SignalStateMachineState fields, each
 * pairing a dot-separated state path with an integer, and returns them through ISignalsGroup. The
 * fields are created with every instance of the group. GetStateList places all forty-nine of them
 * in a fresh list. Its order matches declaration except at the start, where Movement_Walking comes
 * before BaseLayer_TurnBlendTree and Movement_WalkingOld.
 */
using System.Collections.Generic;
using UnityEngine;
using Calratec.Signals;

/// <summary>
/// There is no constructor, so every field initializer runs per instance and two group objects
/// never share state entries.
/// </summary>
public class AledSurfaceACAnimatorSignals : ISignalsGroup
{
	/// <summary>
	/// This is the only state with a two-segment path. Its field prefix is BaseLayer, taken from
	/// the layer name with the space removed, while the spaces inside "Turn Blend Tree" stay in the
	/// path string.
	/// </summary>
	public SignalStateMachineState BaseLayer_TurnBlendTree = new SignalStateMachineState("Base Layer.Turn Blend Tree", 1612501361);
	/// <summary>
	/// Field names capitalize the first letter of the leaf, so the path's "walkingOld" gives
	/// Movement_WalkingOld, while the path string keeps its lowercase spelling.
	/// </summary>
	public SignalStateMachineState Movement_WalkingOld = new SignalStateMachineState("Base Layer.Movement.walkingOld", 1306810166);
	/// <summary>
	/// This has the same path and integer as Movement_Walking in AledAnimatorSignals, yet it is a
	/// separate field in a separate group, so edits to one are not mirrored in the other.
	/// </summary>
	public SignalStateMachineState Movement_Walking = new SignalStateMachineState("Base Layer.Movement.walking", -1815717789);
	public SignalStateMachineState Movement_HandFrog = new SignalStateMachineState("Base Layer.Movement.HandFrog", 1665004979);
	public SignalStateMachineState Movement_HandCheese = new SignalStateMachineState("Base Layer.Movement.HandCheese", 1820860242);
	/// <summary>
	/// Waiting Idles is nested under Movement, so its paths have four segments. The field name
	/// drops Base Layer and Movement and removes the space, giving WaitingIdles_Idle1.
	/// </summary>
	public SignalStateMachineState WaitingIdles_Idle1 = new SignalStateMachineState("Base Layer.Movement.Waiting Idles.Idle1", -1673111008);
	public SignalStateMachineState WaitingIdles_Idle2 = new SignalStateMachineState("Base Layer.Movement.Waiting Idles.Idle2", 89066394);
	public SignalStateMachineState WaitingIdles_Idle3 = new SignalStateMachineState("Base Layer.Movement.Waiting Idles.Idle3", 1917336332);
	public SignalStateMachineState WaitingIdles_Idle4 = new SignalStateMachineState("Base Layer.Movement.Waiting Idles.Idle4", -332616017);
	/// <summary>
	/// Step is also nested in Movement, and lowercase leaves such as longstep are capitalized in
	/// the field name only.
	/// </summary>
	public SignalStateMachineState Step_Longstep = new SignalStateMachineState("Base Layer.Movement.step.longstep", -610559923);
	public SignalStateMachineState Step_Midstep = new SignalStateMachineState("Base Layer.Movement.step.midstep", -241890622);
	public SignalStateMachineState Step_Shortstep = new SignalStateMachineState("Base Layer.Movement.step.shortstep", 63434715);
	/// <summary>
	/// "Open Door" loses its space and becomes the OpenDoor prefix, and the leaf walkLeft becomes
	/// WalkLeft in the field name.
	/// </summary>
	public SignalStateMachineState OpenDoor_Door = new SignalStateMachineState("Base Layer.Open Door.Door", 812074220);
	public SignalStateMachineState OpenDoor_WalkLeft = new SignalStateMachineState("Base Layer.Open Door.walkLeft", -1928071528);
	public SignalStateMachineState OpenDoor_ShipDoor1 = new SignalStateMachineState("Base Layer.Open Door.ShipDoor1", -2135374368);
	public SignalStateMachineState OpenDoor_ShipDoor2 = new SignalStateMachineState("Base Layer.Open Door.ShipDoor2", 431068250);
	public SignalStateMachineState OpenDoor_AirlockDoor = new SignalStateMachineState("Base Layer.Open Door.AirlockDoor", 1216639242);
	public SignalStateMachineState OpenDoor_ShipExit = new SignalStateMachineState("Base Layer.Open Door.ShipExit", -870020191);
	public SignalStateMachineState InteractionGags_Scope = new SignalStateMachineState("Base Layer.Interaction Gags.Scope", 211952441);
	public SignalStateMachineState InteractionGags_Computer = new SignalStateMachineState("Base Layer.Interaction Gags.Computer", 20533265);
	public SignalStateMachineState Inventory_Use1 = new SignalStateMachineState("Base Layer.Inventory.use1", 1425988100);
	public SignalStateMachineState Inventory_Grab = new SignalStateMachineState("Base Layer.Inventory.grab", 958589549);
	public SignalStateMachineState Ladder_LadderAscend = new SignalStateMachineState("Base Layer.Ladder.LadderAscend", 1489396870);
	public SignalStateMachineState Ladder_LadderDescend = new SignalStateMachineState("Base Layer.Ladder.LadderDescend", -1462195287);
	public SignalStateMachineState Ladder_EngineeringLadderDown = new SignalStateMachineState("Base Layer.Ladder.EngineeringLadderDown", 95885686);
	public SignalStateMachineState Ladder_EngineeringLadderUp = new SignalStateMachineState("Base Layer.Ladder.EngineeringLadderUp", 1208737411);
	public SignalStateMachineState Ladder_LadderDown = new SignalStateMachineState("Base Layer.Ladder.LadderDown", 125883666);
	public SignalStateMachineState Ladder_LadderUp = new SignalStateMachineState("Base Layer.Ladder.LadderUp", 314181245);
	public SignalStateMachineState Ladder_ExitLadder = new SignalStateMachineState("Base Layer.Ladder.ExitLadder", -1067690494);
	/// <summary>
	/// The leaf equals the machine name here, so the prefix repeats it; HandsUp_HandsUp below
	/// follows the same pattern.
	/// </summary>
	public SignalStateMachineState Binoculars_Binoculars = new SignalStateMachineState("Base Layer.Binoculars.Binoculars", -1265203994);
	public SignalStateMachineState Binoculars_UseBinocularsIdle = new SignalStateMachineState("Base Layer.Binoculars.UseBinocularsIdle", -1503281908);
	public SignalStateMachineState Binoculars_UseBinocularsLookStart = new SignalStateMachineState("Base Layer.Binoculars.UseBinocularsLookStart", -569495139);
	public SignalStateMachineState Binoculars_UseBinocularsStart = new SignalStateMachineState("Base Layer.Binoculars.UseBinocularsStart", -77022137);
	public SignalStateMachineState Binoculars_UseBinocularsLookDown = new SignalStateMachineState("Base Layer.Binoculars.UseBinocularsLookDown", 1877074576);
	public SignalStateMachineState Binoculars_UseBinocularsLook = new SignalStateMachineState("Base Layer.Binoculars.UseBinocularsLook", 1367071771);
	public SignalStateMachineState Binoculars_UseBinocularsLookEnd = new SignalStateMachineState("Base Layer.Binoculars.UseBinocularsLookEnd", -1030218954);
	public SignalStateMachineState Binoculars_BinocularsTaken = new SignalStateMachineState("Base Layer.Binoculars.BinocularsTaken", -1028569631);
	public SignalStateMachineState Binoculars_UseBinocularsLookStill = new SignalStateMachineState("Base Layer.Binoculars.UseBinocularsLookStill", 389072812);
	public SignalStateMachineState HandsUp_HandsUp = new SignalStateMachineState("Base Layer.HandsUp.HandsUp", -1742481868);
	public SignalStateMachineState HandsUp_HandsUpDown = new SignalStateMachineState("Base Layer.HandsUp.HandsUpDown", 184382822);
	public SignalStateMachineState HandsUp_HandsUpIdle = new SignalStateMachineState("Base Layer.HandsUp.HandsUpIdle", -903458744);
	/// <summary>
	/// Hoist holds the last eight states, and they are also the last eight entries added in
	/// GetStateList.
	/// </summary>
	public SignalStateMachineState Hoist_HoistIdle = new SignalStateMachineState("Base Layer.Hoist.HoistIdle", 619446038);
	public SignalStateMachineState Hoist_HoistStart = new SignalStateMachineState("Base Layer.Hoist.HoistStart", 109628287);
	public SignalStateMachineState Hoist_HoistLoop = new SignalStateMachineState("Base Layer.Hoist.HoistLoop", 1502631917);
	public SignalStateMachineState Hoist_HoistEnd = new SignalStateMachineState("Base Layer.Hoist.HoistEnd", -1390913172);
	public SignalStateMachineState Hoist_SaluteEnd = new SignalStateMachineState("Base Layer.Hoist.SaluteEnd", 231707511);
	public SignalStateMachineState Hoist_AjExplosion = new SignalStateMachineState("Base Layer.Hoist.AjExplosion", 1232728179);
	public SignalStateMachineState Hoist_ExplosionGetUp = new SignalStateMachineState("Base Layer.Hoist.ExplosionGetUp", -142070139);
	public SignalStateMachineState Hoist_ExplosionOverThere = new SignalStateMachineState("Base Layer.Hoist.ExplosionOverThere", 794910823);
	/// <summary>
	/// Each call returns a newly built list, so editing the returned list's membership leaves the
	/// fields and other callers' lists unchanged.
	/// </summary>
	public List<SignalStateMachineState> GetStateList()
	{
		// The list starts empty and ends with forty-nine entries, one for every field declared
		// above.
		List<SignalStateMachineState> states = new List<SignalStateMachineState>();
		// Movement_Walking is added first even though BaseLayer_TurnBlendTree and
		// Movement_WalkingOld are declared before it, so index 0 holds the walking state.
		// Reordering these calls changes which state sits at each index.
		states.Add(Movement_Walking);
		// From here the calls follow declaration order with Movement_Walking skipped, so
		// BaseLayer_TurnBlendTree is at index 1 and Movement_WalkingOld at index 2.
		states.Add(BaseLayer_TurnBlendTree);
		states.Add(Movement_WalkingOld);
		states.Add(Movement_HandFrog);
		states.Add(Movement_HandCheese);
		states.Add(WaitingIdles_Idle1);
		states.Add(WaitingIdles_Idle2);
		states.Add(WaitingIdles_Idle3);
		states.Add(WaitingIdles_Idle4);
		states.Add(Step_Longstep);
		states.Add(Step_Midstep);
		states.Add(Step_Shortstep);
		states.Add(OpenDoor_Door);
		states.Add(OpenDoor_WalkLeft);
		states.Add(OpenDoor_ShipDoor1);
		states.Add(OpenDoor_ShipDoor2);
		states.Add(OpenDoor_AirlockDoor);
		states.Add(OpenDoor_ShipExit);
		states.Add(InteractionGags_Scope);
		states.Add(InteractionGags_Computer);
		states.Add(Inventory_Use1);
		states.Add(Inventory_Grab);
		states.Add(Ladder_LadderAscend);
		states.Add(Ladder_LadderDescend);
		states.Add(Ladder_EngineeringLadderDown);
		states.Add(Ladder_EngineeringLadderUp);
		states.Add(Ladder_LadderDown);
		states.Add(Ladder_LadderUp);
		states.Add(Ladder_ExitLadder);
		states.Add(Binoculars_Binoculars);
		states.Add(Binoculars_UseBinocularsIdle);
		states.Add(Binoculars_UseBinocularsLookStart);
		states.Add(Binoculars_UseBinocularsStart);
		states.Add(Binoculars_UseBinocularsLookDown);
		states.Add(Binoculars_UseBinocularsLook);
		states.Add(Binoculars_UseBinocularsLookEnd);
		states.Add(Binoculars_BinocularsTaken);
		states.Add(Binoculars_UseBinocularsLookStill);
		states.Add(HandsUp_HandsUp);
		states.Add(HandsUp_HandsUpDown);
		states.Add(HandsUp_HandsUpIdle);
		states.Add(Hoist_HoistIdle);
		states.Add(Hoist_HoistStart);
		states.Add(Hoist_HoistLoop);
		states.Add(Hoist_HoistEnd);
		states.Add(Hoist_SaluteEnd);
		states.Add(Hoist_AjExplosion);
		states.Add(Hoist_ExplosionGetUp);
		// This is the final Add. A field declared without a matching call above would still exist
		// on the object but be absent from the returned list.
		states.Add(Hoist_ExplosionOverThere);

		// The list reflects field values at the time of the call, so a public field reassigned
		// beforehand appears here in its new form.
		return states;
	}
}
