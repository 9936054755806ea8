/*
 * Implements ISignalsGroup with no states, so GetStateList returns a new, empty list each time.
 */
using System.Collections.Generic;
using UnityEngine;
using Calratec.Signals;

public class AledShipACAnimatorSignals : ISignalsGroup
{
	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> states = new List<SignalStateMachineState>();

		return states;
	}
}
