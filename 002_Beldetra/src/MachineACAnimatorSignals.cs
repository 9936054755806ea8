/*
 * Declares three numbered idle states on Base Layer, idle1 to idle3, and returns them in ascending
 * order in a new list.
 */
using System.Collections.Generic;

public class MachineACAnimatorSignals : Calratec.Signals.ISignalsGroup
{
	public Calratec.Signals.SignalStateMachineState BaseLayer_Idle1 = new Calratec.Signals.SignalStateMachineState("Base Layer.idle1", 1804689515);
	public Calratec.Signals.SignalStateMachineState BaseLayer_Idle2 = new Calratec.Signals.SignalStateMachineState("Base Layer.idle2", -224906799);
	public Calratec.Signals.SignalStateMachineState BaseLayer_Idle3 = new Calratec.Signals.SignalStateMachineState("Base Layer.idle3", -2053177017);

	/// <summary>
	/// The field order and the list order agree here, so the digit in each state name is one more
	/// than its list index; for example, idle3 is at index 2.
	/// </summary>
	public List<Calratec.Signals.SignalStateMachineState> GetStateList ()
	{
		List<Calratec.Signals.SignalStateMachineState> states = new List<Calratec.Signals.SignalStateMachineState>();
		states.Add (BaseLayer_Idle1);
		states.Add (BaseLayer_Idle2);
		states.Add (BaseLayer_Idle3);

		return states;
	}
}
