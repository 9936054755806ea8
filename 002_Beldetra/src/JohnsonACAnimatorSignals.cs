/*
 * Wraps the one "Base Layer.movement" state. The path keeps the state name in lowercase while the
 * field name capitalises it, and GetStateList returns it in a new one-item list.
 */
using System.Collections.Generic;

public class JohnsonACAnimatorSignals : Calratec.Signals.ISignalsGroup
{
	public Calratec.Signals.SignalStateMachineState BaseLayer_Movement = new Calratec.Signals.SignalStateMachineState("Base Layer.movement", 518456557);

	public List<Calratec.Signals.SignalStateMachineState> GetStateList ()
	{
		List<Calratec.Signals.SignalStateMachineState> states = new List<Calratec.Signals.SignalStateMachineState>();
		states.Add (BaseLayer_Movement);

		return states;
	}
}
