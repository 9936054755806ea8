/*
 * Lists seven base-layer states of one animator as path-and-integer fields: walk and idle
 * variants, a Turn and a Button. GetStateList hands them out as a new list on every call. Base
 * Layer.Button has the same integer here as in the platter group.
 */
using System.Collections.Generic;
using UnityEngine;
using Calratec.Signals;

public class QueenACAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_WalkStart = new SignalStateMachineState("Base Layer.walk_start", 559179032 );
	public SignalStateMachineState BaseLayer_IdleStart = new SignalStateMachineState("Base Layer.idle_start", 43772497 );
	public SignalStateMachineState BaseLayer_Turn = new SignalStateMachineState("Base Layer.Turn", -1452416981 );
	public SignalStateMachineState BaseLayer_WalkControlroom = new SignalStateMachineState("Base Layer.walk_controlroom", -1888450122 );
	public SignalStateMachineState BaseLayer_IdleBookcase = new SignalStateMachineState("Base Layer.idle_bookcase", 1850790124 );
	public SignalStateMachineState BaseLayer_IdleControlroom = new SignalStateMachineState("Base Layer.idle_controlroom", -2135624776 );
	public SignalStateMachineState BaseLayer_Button = new SignalStateMachineState("Base Layer.Button", 1050216264 );

	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> ret = new List<SignalStateMachineState>();
		// idle_start is added before walk_start, the reverse of declaration order, so idle_start
		// sits at index 0. The other five keep their declared order.
		ret.Add( BaseLayer_IdleStart );
		ret.Add( BaseLayer_WalkStart );
		ret.Add( BaseLayer_Turn );
		ret.Add( BaseLayer_WalkControlroom );
		ret.Add( BaseLayer_IdleBookcase );
		ret.Add( BaseLayer_IdleControlroom );
		ret.Add( BaseLayer_Button );
		return ret;
	}
}
