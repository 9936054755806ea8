/*
 * Names two Base Layer states, the hourglass and its done state, and GetStateList returns them in
 * a new list in declaration order, hourglass first. Neither path contains a dash or space, so the
 * field names need nothing stripped.
 */
using System.Collections.Generic;

public class LoadingACAnimatorSignals : Calratec.Signals.ISignalsGroup
{
	public Calratec.Signals.SignalStateMachineState BaseLayer_LoadingHourglass = new Calratec.Signals.SignalStateMachineState("Base Layer.LoadingHourglass", 20472306);
	public Calratec.Signals.SignalStateMachineState BaseLayer_LoadingHourglassDone = new Calratec.Signals.SignalStateMachineState("Base Layer.LoadingHourglassDone", -1241662269);

	public List<Calratec.Signals.SignalStateMachineState> GetStateList ()
	{
		List<Calratec.Signals.SignalStateMachineState> states = new List<Calratec.Signals.SignalStateMachineState>();
		states.Add (BaseLayer_LoadingHourglass);
		states.Add (BaseLayer_LoadingHourglassDone);

		return states;
	}
}
