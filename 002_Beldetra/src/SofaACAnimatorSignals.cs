/*
 * Holds five named states of the "Base Layer" state machine layer as public fields, each pairing a
 * path string with a fixed number. GetStateList hands them out as a list.
 */
using System.Collections.Generic;

using UnityEngine;
using Calratec.Signals;

public class SofaACAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_IdleUp = new SignalStateMachineState("Base Layer.IdleUp", 1580276884);
	public SignalStateMachineState BaseLayer_IdleDown = new SignalStateMachineState("Base Layer.IdleDown", 1969104966);
	public SignalStateMachineState BaseLayer_SitUp = new SignalStateMachineState("Base Layer.SitUp", -1094537812);
	public SignalStateMachineState BaseLayer_SitDown = new SignalStateMachineState("Base Layer.SitDown", -559417516);
	public SignalStateMachineState BaseLayer_TakePurse = new SignalStateMachineState("Base Layer.TakePurse", -205816491);

	public List<SignalStateMachineState> GetStateList()
	{
		// Each call builds a new list in field order. Editing the list leaves the fields alone,
		// but its entries are the same shared objects.
		List<SignalStateMachineState> States = new List<SignalStateMachineState>();
		States.Add(BaseLayer_IdleUp);
		States.Add(BaseLayer_IdleDown);
		States.Add(BaseLayer_SitUp);
		States.Add(BaseLayer_SitDown);
		States.Add(BaseLayer_TakePurse);
		return States;
	}
}
