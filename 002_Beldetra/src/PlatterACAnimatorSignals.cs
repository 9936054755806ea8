/*
 * Exposes the Idle and Button base-layer states as fields. GetStateList returns a fresh two-entry
 * list with Idle at index 0 and Button at index 1.
 */
using System.Collections.Generic;
using UnityEngine;
using Calratec.Signals;

public class PlatterACAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.Idle", 1432961145 );
	public SignalStateMachineState BaseLayer_Button = new SignalStateMachineState("Base Layer.Button", 1050216264 );

	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> ret = new List<SignalStateMachineState>();
		ret.Add( BaseLayer_Idle );
		ret.Add( BaseLayer_Button );
		return ret;
	}
}
