/*
 * Covers four Base Layer states: two cupboard states, a floor idle and a plain idle. Underscores
 * in lowercase paths such as "Base Layer.cupboard_idle" are turned into PascalCase field names
 * like BaseLayer_CupboardIdle.
 */
using System.Collections.Generic;

public class MotorACAnimatorSignals : Calratec.Signals.ISignalsGroup
{
	public Calratec.Signals.SignalStateMachineState BaseLayer_CupboardIdle = new Calratec.Signals.SignalStateMachineState("Base Layer.cupboard_idle", -1182817657);
	public Calratec.Signals.SignalStateMachineState BaseLayer_Cupboard = new Calratec.Signals.SignalStateMachineState("Base Layer.cupboard", -92616900);
	public Calratec.Signals.SignalStateMachineState BaseLayer_FloorIdle = new Calratec.Signals.SignalStateMachineState("Base Layer.floor_idle", -939668224);
	public Calratec.Signals.SignalStateMachineState BaseLayer_Idle = new Calratec.Signals.SignalStateMachineState("Base Layer.idle", -178524345);

	/// <summary>
	/// Returns the fields in declaration order. The "Base Layer.idle" entry has the same path and
	/// integer as in the ladder and mouse-destination groups.
	/// </summary>
	public List<Calratec.Signals.SignalStateMachineState> GetStateList ()
	{
		List<Calratec.Signals.SignalStateMachineState> states = new List<Calratec.Signals.SignalStateMachineState>();
		states.Add (BaseLayer_CupboardIdle);
		states.Add (BaseLayer_Cupboard);
		states.Add (BaseLayer_FloorIdle);
		states.Add (BaseLayer_Idle);

		return states;
	}
}
