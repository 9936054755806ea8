/*
 * Exposes the single SparksSpirt state of the base layer, and GetStateList returns it as a
 * one-item list that is built fresh on each call.
 */
using System.Collections.Generic;

using UnityEngine;
using Calratec.Signals;

public class SparksACAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_SparksSpirt = new SignalStateMachineState("Base Layer.SparksSpirt", 2079646967);

	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> States = new List<SignalStateMachineState>();
		States.Add(BaseLayer_SparksSpirt);
		return States;
	}
}
