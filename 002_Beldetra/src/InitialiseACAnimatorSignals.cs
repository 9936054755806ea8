/*
 * Provides the single InitialiseGame state of one state machine's Base Layer, returned as a
 * one-element list built anew on each GetStateList call.
 */
using Calratec.Signals;

public class InitialiseACAnimatorSignals : ISignalsGroup
{
    public SignalStateMachineState BaseLayer_InitialiseGame = new SignalStateMachineState("Base Layer.InitialiseGame", -986680579);

    public System.Collections.Generic.List<SignalStateMachineState> GetStateList()
	{
		System.Collections.Generic.List<SignalStateMachineState> list = new System.Collections.Generic.List<SignalStateMachineState>();
        list.Add(BaseLayer_InitialiseGame);
		return list;
	}
}
