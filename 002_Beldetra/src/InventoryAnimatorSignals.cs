/*
 * Exposes a single pouch-open state on Base Layer as a field and returns it alone in a new list
 * from GetStateList.
 */
using Calratec.Signals;
using System.Collections.Generic;

public class InventoryAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_PouchOpen = new SignalStateMachineState("Base Layer.PouchOpen", -596874922);

	public List<SignalStateMachineState> GetStateList ()
	{
		List<SignalStateMachineState> states = new List<SignalStateMachineState>();
		states.Add (BaseLayer_PouchOpen);

		return states;
	}
}
