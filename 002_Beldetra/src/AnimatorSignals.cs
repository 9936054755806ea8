/*
 * Holds a single state with the path "node.node", and GetStateList returns it as the only entry of
 * a new list.
 */
using System.Collections.Generic;
using UnityEngine;
using Calratec.Signals;

public class AnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState Node_Node = new SignalStateMachineState("node.node", -2039894868);
	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> states = new List<SignalStateMachineState>();
		states.Add(Node_Node);

		return states;
	}
}
