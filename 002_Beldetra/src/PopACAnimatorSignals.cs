/*
 * Gives the five base-layer states of one animator as path-and-integer fields and returns them
 * through GetStateList as a new list on each call.
 */
using System.Collections.Generic;
using UnityEngine;
using Calratec.Signals;

public class PopACAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_Toaster = new SignalStateMachineState("Base Layer.Toaster", 1948488224 );
	public SignalStateMachineState BaseLayer_Run = new SignalStateMachineState("Base Layer.Run", -827840423 );
	public SignalStateMachineState BaseLayer_ToasterIdle = new SignalStateMachineState("Base Layer.ToasterIdle", -881714225 );
	public SignalStateMachineState BaseLayer_Stop = new SignalStateMachineState("Base Layer.Stop", 807134170 );
	public SignalStateMachineState BaseLayer_Jump = new SignalStateMachineState("Base Layer.jump", -1899209660 );

	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> ret = new List<SignalStateMachineState>();
		// ToasterIdle goes in first although Toaster is declared before it, so the list order is
		// ToasterIdle, Toaster, Run, Stop, jump.
		ret.Add( BaseLayer_ToasterIdle );
		ret.Add( BaseLayer_Toaster );
		ret.Add( BaseLayer_Run );
		ret.Add( BaseLayer_Stop );
		ret.Add( BaseLayer_Jump );
		return ret;
	}
}
