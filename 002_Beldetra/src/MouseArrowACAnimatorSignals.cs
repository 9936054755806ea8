/*
 * Names the idle, in, out and select states of the mouse arrow animator on Base Layer. Each path
 * puts a dash between MouseArrow and the state word.
 */
using System.Collections.Generic;

public class MouseArrowACAnimatorSignals : Calratec.Signals.ISignalsGroup
{
	public Calratec.Signals.SignalStateMachineState BaseLayer_MouseArrowIdle = new Calratec.Signals.SignalStateMachineState("Base Layer.MouseArrow-Idle", -408506774);
	public Calratec.Signals.SignalStateMachineState BaseLayer_MouseArrowIn = new Calratec.Signals.SignalStateMachineState("Base Layer.MouseArrow-In", 128551055);
	public Calratec.Signals.SignalStateMachineState BaseLayer_MouseArrowOut = new Calratec.Signals.SignalStateMachineState("Base Layer.MouseArrow-Out", 1439816377);
	public Calratec.Signals.SignalStateMachineState BaseLayer_MouseArrowSelect = new Calratec.Signals.SignalStateMachineState("Base Layer.MouseArrow-Select", 1764785559);

	/// <summary>
	/// Returns all four states in declaration order in a new list. These dashed paths differ from
	/// those in MouseArrowsAnimatorSignals, which have no dash, and none of the integers here
	/// matches one there.
	/// </summary>
	public List<Calratec.Signals.SignalStateMachineState> GetStateList ()
	{
		List<Calratec.Signals.SignalStateMachineState> states = new List<Calratec.Signals.SignalStateMachineState>();
		states.Add (BaseLayer_MouseArrowIdle);
		states.Add (BaseLayer_MouseArrowIn);
		states.Add (BaseLayer_MouseArrowOut);
		states.Add (BaseLayer_MouseArrowSelect);

		return states;
	}
}
