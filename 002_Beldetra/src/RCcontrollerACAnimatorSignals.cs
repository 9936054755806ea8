/*
 * Declares the idle, start and idle_start base-layer states, and GetStateList returns them in a
 * new list on each call.
 */
using System.Collections.Generic;
using UnityEngine;
using Calratec.Signals;

public class RCcontrollerACAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.idle", -178524345 );
	public SignalStateMachineState BaseLayer_Start = new SignalStateMachineState("Base Layer.start", 439687693 );
	public SignalStateMachineState BaseLayer_IdleStart = new SignalStateMachineState("Base Layer.idle_start", 43772497 );

	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> ret = new List<SignalStateMachineState>();
		// idle_start comes first though declared last, so the list order is idle_start, idle,
		// start.
		ret.Add( BaseLayer_IdleStart );
		ret.Add( BaseLayer_Idle );
		ret.Add( BaseLayer_Start );
		return ret;
	}
}
