/*
 * Names the main menu's in, out and out-idle states on Base Layer. Dashes in paths such as "Base
 * Layer.MainMenu-In" are dropped from the field names.
 */
using System.Collections.Generic;

public class MainMenuACAnimatorSignals : Calratec.Signals.ISignalsGroup
{
	public Calratec.Signals.SignalStateMachineState BaseLayer_MainMenuIn = new Calratec.Signals.SignalStateMachineState("Base Layer.MainMenu-In", 2115646955);
	public Calratec.Signals.SignalStateMachineState BaseLayer_MainMenuOut = new Calratec.Signals.SignalStateMachineState("Base Layer.MainMenu-Out", 527944773);
	public Calratec.Signals.SignalStateMachineState BaseLayer_MainMenuOutIdle = new Calratec.Signals.SignalStateMachineState("Base Layer.MainMenu-OutIdle", -1524678716);

	/// <summary>
	/// MainMenuOutIdle goes first, at index 0, although it is declared last. In and Out follow at
	/// indexes 1 and 2.
	/// </summary>
	public List<Calratec.Signals.SignalStateMachineState> GetStateList ()
	{
		List<Calratec.Signals.SignalStateMachineState> states = new List<Calratec.Signals.SignalStateMachineState>();
		states.Add (BaseLayer_MainMenuOutIdle);
		states.Add (BaseLayer_MainMenuIn);
		states.Add (BaseLayer_MainMenuOut);

		return states;
	}
}
