/*
 * Declares the two Base Layer states of one state machine, each a path string paired with a fixed
 * integer, and returns them from GetStateList as a list.
 */
using Calratec.Signals;

public class EnglishFpAnimatorSignals : ISignalsGroup
{
    public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.idle", -178524345);

    public SignalStateMachineState BaseLayer_RightButtonPress = new SignalStateMachineState("Base Layer.RightButtonPress", 1087757458);

    public System.Collections.Generic.List<SignalStateMachineState> GetStateList()
	{
		// A new list is built on every call, but it holds this instance's own field objects rather
		// than copies.
		System.Collections.Generic.List<SignalStateMachineState> list = new System.Collections.Generic.List<SignalStateMachineState>();
        list.Add(BaseLayer_Idle);
        list.Add(BaseLayer_RightButtonPress);
		return list;
	}
}
