/*
 * Exposes one base-layer state, spinning, and GetStateList wraps it in a new one-element list on
 * every call.
 */
using System.Collections.Generic;

using UnityEngine;
using Calratec.Signals;

public class SpitfireACAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_Spinning = new SignalStateMachineState("Base Layer.spinning", -67019304);

	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> States = new List<SignalStateMachineState>();
		States.Add(BaseLayer_Spinning);
		return States;
	}
}
