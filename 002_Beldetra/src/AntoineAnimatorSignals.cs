/*
 * Exposes one state, the base layer's "idle", and returns it alone in a fresh list on each
 * GetStateList call.
 */
using System.Collections.Generic;
using UnityEngine;
using Calratec.Signals;

public class AntoineAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.idle", -178524345);
	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> states = new List<SignalStateMachineState>();
		states.Add(BaseLayer_Idle);

		return states;
	}
}
