/*
 * Returns one state, "Base Layer.hover", in a new list on each call. Its contents match those of
 * ImperialiseACAnimatorSignals.
 */
using Calratec.Signals;

public class ImperialiseAnimatorSignals : ISignalsGroup
{
    public SignalStateMachineState BaseLayer_Hover = new SignalStateMachineState("Base Layer.hover", 2140469334);

    public System.Collections.Generic.List<SignalStateMachineState> GetStateList()
	{
		System.Collections.Generic.List<SignalStateMachineState> list = new System.Collections.Generic.List<SignalStateMachineState>();
        list.Add(BaseLayer_Hover);
		return list;
	}
}
