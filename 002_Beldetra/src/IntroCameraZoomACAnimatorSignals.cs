/*
 * Provides the single IntroCamZoom state of one state machine's Base Layer, returned by
 * GetStateList in a new one-element list on each call.
 */
using Calratec.Signals;

public class IntroCameraZoomACAnimatorSignals : ISignalsGroup
{
    public SignalStateMachineState BaseLayer_IntroCamZoom = new SignalStateMachineState("Base Layer.IntroCamZoom", -1154075900);

    public System.Collections.Generic.List<SignalStateMachineState> GetStateList()
	{
		System.Collections.Generic.List<SignalStateMachineState> list = new System.Collections.Generic.List<SignalStateMachineState>();
        list.Add(BaseLayer_IntroCamZoom);
		return list;
	}
}
