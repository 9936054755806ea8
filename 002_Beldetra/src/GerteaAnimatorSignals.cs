/*
 * Holds four Base Layer states for one state machine, Idle, MakeTea, Idle1 and Idle2, and returns
 * them from GetStateList in declaration order.
 */
using Calratec.Signals;

public class GerteaAnimatorSignals : ISignalsGroup
{
    public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.Idle", 1432961145);

    public SignalStateMachineState BaseLayer_MakeTea = new SignalStateMachineState("Base Layer.MakeTea", 1063140753);

    /// <summary>
    /// Idle1 and Idle2 are separate paths from Idle and carry their own integers, so each one is a
    /// distinct entry in the list.
    /// </summary>
    public SignalStateMachineState BaseLayer_Idle1 = new SignalStateMachineState("Base Layer.Idle1", -1437577361);

    public SignalStateMachineState BaseLayer_Idle2 = new SignalStateMachineState("Base Layer.Idle2", 861478613);

    public System.Collections.Generic.List<SignalStateMachineState> GetStateList()
	{
		System.Collections.Generic.List<SignalStateMachineState> list = new System.Collections.Generic.List<SignalStateMachineState>();
        list.Add(BaseLayer_Idle);
        list.Add(BaseLayer_MakeTea);
        list.Add(BaseLayer_Idle1);
        list.Add(BaseLayer_Idle2);
		return list;
	}
}
