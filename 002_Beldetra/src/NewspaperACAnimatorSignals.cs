/*
 * Declares the idle, newspaper and start states of Base Layer.
 */
using System.Collections.Generic;

public class NewspaperACAnimatorSignals : Calratec.Signals.ISignalsGroup
{
	public Calratec.Signals.SignalStateMachineState BaseLayer_Idle = new Calratec.Signals.SignalStateMachineState("Base Layer.Idle", 1432961145);
	public Calratec.Signals.SignalStateMachineState BaseLayer_Newspaper = new Calratec.Signals.SignalStateMachineState("Base Layer.Newspaper", -1180981298);
	public Calratec.Signals.SignalStateMachineState BaseLayer_Start = new Calratec.Signals.SignalStateMachineState("Base Layer.Start", -604752631);

	/// <summary>
	/// Start goes to index 0, ahead of Idle and Newspaper, although it is declared last among the
	/// fields. The capitalised "Base Layer.Idle" entry shares its integer with the inventory
	/// group's Idle state, not with the lowercase "Base Layer.idle" used elsewhere.
	/// </summary>
	public List<Calratec.Signals.SignalStateMachineState> GetStateList ()
	{
		List<Calratec.Signals.SignalStateMachineState> states = new List<Calratec.Signals.SignalStateMachineState>();
		states.Add (BaseLayer_Start);
		states.Add (BaseLayer_Idle);
		states.Add (BaseLayer_Newspaper);

		return states;
	}
}
