/*
 * Declares four undashed mouse arrow states on Base Layer: up, down, hit and idle.
 */
using System.Collections.Generic;

public class MouseArrowsAnimatorSignals : Calratec.Signals.ISignalsGroup
{
	public Calratec.Signals.SignalStateMachineState BaseLayer_MouseArrowUp = new Calratec.Signals.SignalStateMachineState("Base Layer.MouseArrowUp", 1942330810);
	public Calratec.Signals.SignalStateMachineState BaseLayer_MouseArrowDown = new Calratec.Signals.SignalStateMachineState("Base Layer.MouseArrowDown", -454639832);
	public Calratec.Signals.SignalStateMachineState BaseLayer_MouseArrowHit = new Calratec.Signals.SignalStateMachineState("Base Layer.MouseArrowHit", 559111324);
	public Calratec.Signals.SignalStateMachineState BaseLayer_MouseArrowIdle = new Calratec.Signals.SignalStateMachineState("Base Layer.MouseArrowIdle", 608016902);

	/// <summary>
	/// Idle is moved to index 0 even though it is declared last, and Up, Down and Hit keep their
	/// declared order at indexes 1 to 3. "Base Layer.MouseArrowIdle" here and "Base
	/// Layer.MouseArrow-Idle" in the other mouse arrow group carry different integers.
	/// </summary>
	public List<Calratec.Signals.SignalStateMachineState> GetStateList ()
	{
		List<Calratec.Signals.SignalStateMachineState> states = new List<Calratec.Signals.SignalStateMachineState>();
		states.Add (BaseLayer_MouseArrowIdle);
		states.Add (BaseLayer_MouseArrowUp);
		states.Add (BaseLayer_MouseArrowDown);
		states.Add (BaseLayer_MouseArrowHit);

		return states;
	}
}
