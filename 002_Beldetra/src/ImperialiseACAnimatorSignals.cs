/*
 * Exposes a single Base Layer state, hover, as a one-item list. ImperialiseAnimatorSignals
 * declares the same path with the same integer.
 */
using Calratec.Signals;

public class ImperialiseACAnimatorSignals : ISignalsGroup
{
    public SignalStateMachineState BaseLayer_Hover = new SignalStateMachineState("Base Layer.hover", 2140469334);

    public System.Collections.Generic.List<SignalStateMachineState> GetStateList()
	{
		System.Collections.Generic.List<SignalStateMachineState> list = new System.Collections.Generic.List<SignalStateMachineState>();
        list.Add(BaseLayer_Hover);
		return list;
	}
}
