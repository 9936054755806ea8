/*
 * Declares three base-layer states, idle, open and opened, and GetStateList returns them in that
 * order in a new list each call.
 */
using System.Collections.Generic;
using UnityEngine;
using Calratec.Signals;

public class PurseACAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.idle", -178524345 );
	public SignalStateMachineState BaseLayer_Open = new SignalStateMachineState("Base Layer.open", -1928341002 );
	/// <summary>
	/// opened and open differ by two letters but are distinct paths with distinct integers.
	/// </summary>
	public SignalStateMachineState BaseLayer_Opened = new SignalStateMachineState("Base Layer.opened", -1369077480 );

	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> ret = new List<SignalStateMachineState>();
		ret.Add( BaseLayer_Idle );
		ret.Add( BaseLayer_Open );
		ret.Add( BaseLayer_Opened );
		return ret;
	}
}
