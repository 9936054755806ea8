/*
 * Lists the four MenuPop states of Base Layer (start, in, out and idle) and turns each dashed path
 * into a field name without the dash.
 */
using System.Collections.Generic;

public class MenuACAnimatorSignals : Calratec.Signals.ISignalsGroup
{
	public Calratec.Signals.SignalStateMachineState BaseLayer_MenuPopIn = new Calratec.Signals.SignalStateMachineState("Base Layer.MenuPop-In", 366607340);
	public Calratec.Signals.SignalStateMachineState BaseLayer_MenuPopOut = new Calratec.Signals.SignalStateMachineState("Base Layer.MenuPop-Out", -2122802648);
	public Calratec.Signals.SignalStateMachineState BaseLayer_MenuPopIdle = new Calratec.Signals.SignalStateMachineState("Base Layer.MenuPop-Idle", 1618650360);
	public Calratec.Signals.SignalStateMachineState BaseLayer_MenuPopStart = new Calratec.Signals.SignalStateMachineState("Base Layer.MenuPop-Start", 1098814811);

	/// <summary>
	/// Start is moved to index 0, ahead of In, Out and Idle, even though it is declared last among
	/// the fields. Each call builds a separate list from the fields.
	/// </summary>
	public List<Calratec.Signals.SignalStateMachineState> GetStateList ()
	{
		List<Calratec.Signals.SignalStateMachineState> states = new List<Calratec.Signals.SignalStateMachineState>();
		states.Add (BaseLayer_MenuPopStart);
		states.Add (BaseLayer_MenuPopIn);
		states.Add (BaseLayer_MenuPopOut);
		states.Add (BaseLayer_MenuPopIdle);

		return states;
	}
}
