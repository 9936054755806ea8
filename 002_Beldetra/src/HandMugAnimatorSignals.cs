/*
 * Declares IdleMug and HandMug, the two Base Layer states of one state machine, and returns them
 * in that order from GetStateList.
 */
using Calratec.Signals;

public class HandMugAnimatorSignals : ISignalsGroup
{
    public SignalStateMachineState BaseLayer_IdleMug = new SignalStateMachineState("Base Layer.IdleMug", -1716880454);

    public SignalStateMachineState BaseLayer_HandMug = new SignalStateMachineState("Base Layer.HandMug", -1385376328);

    public System.Collections.Generic.List<SignalStateMachineState> GetStateList()
	{
		System.Collections.Generic.List<SignalStateMachineState> list = new System.Collections.Generic.List<SignalStateMachineState>();
        list.Add(BaseLayer_IdleMug);
        list.Add(BaseLayer_HandMug);
		return list;
	}
}
