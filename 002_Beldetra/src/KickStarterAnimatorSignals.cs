/*
 * Holds the single "Base Layer.ks_spin" state and returns it in a new one-entry list. The field
 * name BaseLayer_KsSpin drops the underscore from the path.
 */
using Calratec.Signals;
using System.Collections.Generic;

public class KickStarterAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_KsSpin = new SignalStateMachineState("Base Layer.ks_spin", -5228541);

	public List<SignalStateMachineState> GetStateList ()
	{
		List<SignalStateMachineState> states = new List<SignalStateMachineState>();
		states.Add (BaseLayer_KsSpin);

		return states;
	}
}
