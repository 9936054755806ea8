/*
 * Lists the two base-layer states of one animator, calm and explode, as fields, and GetStateList
 * returns them in that order in a new list on each call.
 */
using System.Collections.Generic;
using UnityEngine;
using Calratec.Signals;

public class PlaneExplodeACAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_Calm = new SignalStateMachineState("Base Layer.calm", -1829353990 );
	public SignalStateMachineState BaseLayer_Explode = new SignalStateMachineState("Base Layer.explode", -1146810615 );

	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> ret = new List<SignalStateMachineState>();
		ret.Add( BaseLayer_Calm );
		ret.Add( BaseLayer_Explode );
		return ret;
	}
}
