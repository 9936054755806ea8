/*
 * Groups three run states of the base layer and returns them from GetStateList in declaration
 * order.
 */
using System.Collections.Generic;
using UnityEngine;
using Calratec.Signals;

public class AnimatorControllerAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_Run = new SignalStateMachineState("Base Layer.Run", -827840423);
	public SignalStateMachineState BaseLayer_RunRight = new SignalStateMachineState("Base Layer.RunRight", -1482914205);
	public SignalStateMachineState BaseLayer_RunLeft = new SignalStateMachineState("Base Layer.RunLeft", 1074579056);
	/// <summary>
	/// Builds a new three-entry list per call; each path has two segments, so every field prefix is
	/// BaseLayer.
	/// </summary>
	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> states = new List<SignalStateMachineState>();
		states.Add(BaseLayer_Run);
		states.Add(BaseLayer_RunRight);
		states.Add(BaseLayer_RunLeft);

		return states;
	}
}
