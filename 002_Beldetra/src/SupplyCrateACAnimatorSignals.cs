/*
 * Declares the idle and open states of the base layer. GetStateList returns both in a fresh list,
 * with idle first and open second.
 */
using System.Collections.Generic;

using UnityEngine;
using Calratec.Signals;

public class SupplyCrateACAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.idle", -178524345);
	public SignalStateMachineState BaseLayer_Open = new SignalStateMachineState("Base Layer.open", -1928341002);

	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> States = new List<SignalStateMachineState>();
		States.Add(BaseLayer_Idle);
		States.Add(BaseLayer_Open);
		return States;
	}
}
