/*
 * Declares the animator states of one controller as named fields, each pairing a full dotted state
 * path with a fixed integer, and exposes them through ISignalsGroup. GetStateList builds a new
 * list from the current field values on every call, and it includes each of the 21 fields once.
 * The paths nest up to four levels deep, for example Base Layer, then Movement, then Waiting
 * Idles, then Idle1. Field names keep only the last two segments of each path.
 */
using System.Collections.Generic;
using UnityEngine;
using Calratec.Signals;

public class PierreSurfaceACAnimatorSignals : ISignalsGroup
{
	/// <summary>
	/// The path string and the integer are what tie a field to a state. The field name is only a
	/// handle, so renaming a field changes nothing about which state it stands for.
	/// </summary>
	public SignalStateMachineState BaseLayer_TurnBlendTree = new SignalStateMachineState("Base Layer.Turn Blend Tree", 1612501361 );
	public SignalStateMachineState BaseLayer_LiftRover = new SignalStateMachineState("Base Layer.LiftRover", 1128090144 );
	/// <summary>
	/// walkingOG and walking are separate paths with separate integers in the same Movement
	/// sub-machine, so a one-word slip in either string names the other state.
	/// </summary>
	public SignalStateMachineState Movement_WalkingOg = new SignalStateMachineState("Base Layer.Movement.walkingOG", -169810078 );
	public SignalStateMachineState Movement_Walking = new SignalStateMachineState("Base Layer.Movement.walking", -1815717789 );
	public SignalStateMachineState Movement_Where = new SignalStateMachineState("Base Layer.Movement.where", -1729658879 );
	public SignalStateMachineState Movement_Look = new SignalStateMachineState("Base Layer.Movement.look", 639191888 );
	/// <summary>
	/// Four idle states share the Waiting Idles sub-machine. Adding a fifth needs a new field here
	/// and a matching Add in GetStateList, or it is left out of the list.
	/// </summary>
	public SignalStateMachineState WaitingIdles_Idle1 = new SignalStateMachineState("Base Layer.Movement.Waiting Idles.Idle1", -1673111008 );
	public SignalStateMachineState WaitingIdles_Idle2 = new SignalStateMachineState("Base Layer.Movement.Waiting Idles.Idle2", 89066394 );
	public SignalStateMachineState WaitingIdles_Idle3 = new SignalStateMachineState("Base Layer.Movement.Waiting Idles.Idle3", 1917336332 );
	public SignalStateMachineState WaitingIdles_Idle4 = new SignalStateMachineState("Base Layer.Movement.Waiting Idles.Idle4", -332616017 );
	public SignalStateMachineState Step_Longstep = new SignalStateMachineState("Base Layer.Movement.step.longstep", -610559923 );
	public SignalStateMachineState Step_Midstep = new SignalStateMachineState("Base Layer.Movement.step.midstep", -241890622 );
	public SignalStateMachineState Step_Shortstep = new SignalStateMachineState("Base Layer.Movement.step.shortstep", 63434715 );
	public SignalStateMachineState Lawnmower_LawnmowerStart = new SignalStateMachineState("Base Layer.Movement.Lawnmower.LawnmowerStart", 601605858 );
	public SignalStateMachineState Lawnmower_Lawnmower = new SignalStateMachineState("Base Layer.Movement.Lawnmower.Lawnmower", 155145753 );
	public SignalStateMachineState TalkingIdles_Monkey201 = new SignalStateMachineState("Base Layer.Talking Idles.monkey_2_01", -812803834 );
	public SignalStateMachineState TalkingIdles_Monkey211 = new SignalStateMachineState("Base Layer.Talking Idles.monkey_2_11", -694769593 );
	public SignalStateMachineState TalkingIdles_Distracted = new SignalStateMachineState("Base Layer.Talking Idles.distracted", 138896931 );
	public SignalStateMachineState TalkingIdles_DistractedEnd = new SignalStateMachineState("Base Layer.Talking Idles.distracted_end", 44682489 );
	public SignalStateMachineState Inventory_Use1 = new SignalStateMachineState("Base Layer.Inventory.use1", 1425988100 );
	public SignalStateMachineState Inventory_Grab = new SignalStateMachineState("Base Layer.Inventory.grab", 958589549 );

	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> ret = new List<SignalStateMachineState>();
		// Movement_Walking is added first although it is declared fourth, so index 0 of the
		// returned list is walking, not the Turn Blend Tree. The other 20 entries follow
		// declaration order.
		ret.Add( Movement_Walking );
		ret.Add( BaseLayer_TurnBlendTree );
		ret.Add( BaseLayer_LiftRover );
		ret.Add( Movement_WalkingOg );
		ret.Add( Movement_Where );
		ret.Add( Movement_Look );
		ret.Add( WaitingIdles_Idle1 );
		ret.Add( WaitingIdles_Idle2 );
		ret.Add( WaitingIdles_Idle3 );
		ret.Add( WaitingIdles_Idle4 );
		ret.Add( Step_Longstep );
		ret.Add( Step_Midstep );
		ret.Add( Step_Shortstep );
		ret.Add( Lawnmower_LawnmowerStart );
		ret.Add( Lawnmower_Lawnmower );
		ret.Add( TalkingIdles_Monkey201 );
		ret.Add( TalkingIdles_Monkey211 );
		ret.Add( TalkingIdles_Distracted );
		ret.Add( TalkingIdles_DistractedEnd );
		ret.Add( Inventory_Use1 );
		ret.Add( Inventory_Grab );
		return ret;
	}
}
