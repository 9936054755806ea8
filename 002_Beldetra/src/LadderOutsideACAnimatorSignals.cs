/*
 * Declares the idle and unfurl states of Base Layer, and GetStateList returns a new two-item list
 * with unfurl first, the reverse of declaration order. The "Base Layer.idle" path and its integer
 * are the same as in the motor and mouse-destination groups.
 */
using System.Collections.Generic;

public class LadderOutsideACAnimatorSignals : Calratec.Signals.ISignalsGroup
{
	public Calratec.Signals.SignalStateMachineState BaseLayer_Idle = new Calratec.Signals.SignalStateMachineState("Base Layer.idle", -178524345);
	public Calratec.Signals.SignalStateMachineState BaseLayer_Unfurl = new Calratec.Signals.SignalStateMachineState("Base Layer.unfurl", -630821155);

	public List<Calratec.Signals.SignalStateMachineState> GetStateList ()
	{
		List<Calratec.Signals.SignalStateMachineState> states = new List<Calratec.Signals.SignalStateMachineState>();
		states.Add (BaseLayer_Unfurl);
		states.Add (BaseLayer_Idle);

		return states;
	}
}
