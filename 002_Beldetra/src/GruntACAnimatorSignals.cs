/*
 * Exposes one Base Layer state, movement, returned by GetStateList as a new single-element list.
 * FemkirkACAnimatorSignals declares the same path and integer.
 */
using Calratec.Signals;

public class GruntACAnimatorSignals : ISignalsGroup
{
    public SignalStateMachineState BaseLayer_Movement = new SignalStateMachineState("Base Layer.movement", 518456557);

    public System.Collections.Generic.List<SignalStateMachineState> GetStateList()
	{
		System.Collections.Generic.List<SignalStateMachineState> list = new System.Collections.Generic.List<SignalStateMachineState>();
        list.Add(BaseLayer_Movement);
		return list;
	}
}
