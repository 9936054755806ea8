/*
 * Holds the single "Base Layer.LoadingTextFade" state as a field and returns it in a fresh
 * one-item list each time GetStateList is called.
 */
using System.Collections.Generic;

public class LoadingTextACAnimatorSignals : Calratec.Signals.ISignalsGroup
{
	public Calratec.Signals.SignalStateMachineState BaseLayer_LoadingTextFade = new Calratec.Signals.SignalStateMachineState("Base Layer.LoadingTextFade", -919272612);

	public List<Calratec.Signals.SignalStateMachineState> GetStateList ()
	{
		List<Calratec.Signals.SignalStateMachineState> states = new List<Calratec.Signals.SignalStateMachineState>();
		states.Add (BaseLayer_LoadingTextFade);

		return states;
	}
}
