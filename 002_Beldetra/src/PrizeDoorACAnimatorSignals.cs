/*
 * Pairs the shut and open base-layer states with their integers, and GetStateList returns a new
 * list, shut then open. Base Layer.open has the same integer as in the purse group.
 */
using System.Collections.Generic;
using UnityEngine;
using Calratec.Signals;

public class PrizeDoorACAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_Shut = new SignalStateMachineState("Base Layer.shut", 844441650 );
	public SignalStateMachineState BaseLayer_Open = new SignalStateMachineState("Base Layer.open", -1928341002 );

	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> ret = new List<SignalStateMachineState>();
		ret.Add( BaseLayer_Shut );
		ret.Add( BaseLayer_Open );
		return ret;
	}
}
