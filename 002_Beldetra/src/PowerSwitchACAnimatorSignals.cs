/*
 * Exposes the idle and PowerSwitch base-layer states, and GetStateList returns a new two-entry
 * list with idle first. The idle path has the same integer as in the other groups here.
 */
using System.Collections.Generic;
using UnityEngine;
using Calratec.Signals;

public class PowerSwitchACAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.idle", -178524345 );
	public SignalStateMachineState BaseLayer_PowerSwitch = new SignalStateMachineState("Base Layer.PowerSwitch", 579557852 );

	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> ret = new List<SignalStateMachineState>();
		ret.Add( BaseLayer_Idle );
		ret.Add( BaseLayer_PowerSwitch );
		return ret;
	}
}
