/*
 * Exposes one Base Layer state, Triggers, which GetStateList returns as a single-entry list
 * created anew on every call.
 */
using Calratec.Signals;

public class IntroAnimationACAnimatorSignals : ISignalsGroup
{
    public SignalStateMachineState BaseLayer_Triggers = new SignalStateMachineState("Base Layer.Triggers", 495090177);

    public System.Collections.Generic.List<SignalStateMachineState> GetStateList()
	{
		System.Collections.Generic.List<SignalStateMachineState> list = new System.Collections.Generic.List<SignalStateMachineState>();
        list.Add(BaseLayer_Triggers);
		return list;
	}
}
