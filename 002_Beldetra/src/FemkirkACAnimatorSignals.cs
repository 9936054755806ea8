/*
 * Exposes one Base Layer state, movement, which GetStateList returns as a single-entry list built
 * anew on each call.
 */
using Calratec.Signals;

public class FemkirkACAnimatorSignals : ISignalsGroup
{
    /// <summary>
    /// GruntACAnimatorSignals declares this same path with the same integer.
    /// </summary>
    public SignalStateMachineState BaseLayer_Movement = new SignalStateMachineState("Base Layer.movement", 518456557);

    public System.Collections.Generic.List<SignalStateMachineState> GetStateList()
	{
		System.Collections.Generic.List<SignalStateMachineState> list = new System.Collections.Generic.List<SignalStateMachineState>();
        list.Add(BaseLayer_Movement);
		return list;
	}
}
