/*
 * Lists three Base Layer states for the lawnmower animator group: lift, move and idle.
 */
using System.Collections.Generic;

public class LawnmowerACAnimatorSignals : Calratec.Signals.ISignalsGroup
{
	public Calratec.Signals.SignalStateMachineState BaseLayer_MoLift = new Calratec.Signals.SignalStateMachineState("Base Layer.MoLift", -396453664);
	public Calratec.Signals.SignalStateMachineState BaseLayer_MoMove = new Calratec.Signals.SignalStateMachineState("Base Layer.MoMove", 1948103060);
	public Calratec.Signals.SignalStateMachineState BaseLayer_MoIdle = new Calratec.Signals.SignalStateMachineState("Base Layer.MoIdle", 1191654393);

	/// <summary>
	/// Puts MoIdle at index 0 ahead of MoLift and MoMove, so the list order differs from the field
	/// order. A new list is built on each call.
	/// </summary>
	public List<Calratec.Signals.SignalStateMachineState> GetStateList ()
	{
		List<Calratec.Signals.SignalStateMachineState> states = new List<Calratec.Signals.SignalStateMachineState>();
		states.Add (BaseLayer_MoIdle);
		states.Add (BaseLayer_MoLift);
		states.Add (BaseLayer_MoMove);

		return states;
	}
}
