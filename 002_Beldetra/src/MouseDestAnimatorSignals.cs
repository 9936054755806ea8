/*
 * Holds the idle and point states of Base Layer and returns them in declaration order. Its "Base
 * Layer.idle" path and integer are identical to those in the ladder and motor groups.
 */
using System.Collections.Generic;

public class MouseDestAnimatorSignals : Calratec.Signals.ISignalsGroup
{
	public Calratec.Signals.SignalStateMachineState BaseLayer_Idle = new Calratec.Signals.SignalStateMachineState("Base Layer.idle", -178524345);
	public Calratec.Signals.SignalStateMachineState BaseLayer_Point = new Calratec.Signals.SignalStateMachineState("Base Layer.point", 854178982);

	public List<Calratec.Signals.SignalStateMachineState> GetStateList ()
	{
		List<Calratec.Signals.SignalStateMachineState> states = new List<Calratec.Signals.SignalStateMachineState>();
		states.Add (BaseLayer_Idle);
		states.Add (BaseLayer_Point);

		return states;
	}
}
