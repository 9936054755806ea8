/*
 * Exposes the single Scrolling state of the base layer, and GetStateList returns it alone in a
 * list built anew on each call.
 */
using System.Collections.Generic;

using UnityEngine;
using Calratec.Signals;

public class TVScreensACAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_Scrolling = new SignalStateMachineState("Base Layer.Scrolling", -822877783);

	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> States = new List<SignalStateMachineState>();
		States.Add(BaseLayer_Scrolling);
		return States;
	}
}
