/*
 * Declares three top-level states under "Base Layer" and returns them from GetStateList in a new
 * list on each call.
 */
using System.Collections.Generic;
using Calratec.Signals;

public class CePovACAnimatorSignals : ISignalsGroup
{

    public SignalStateMachineState BaseLayer_IPodStart = new SignalStateMachineState("Base Layer.iPodStart", -932778070);

    public SignalStateMachineState BaseLayer_IPodIdle = new SignalStateMachineState("Base Layer.iPodIdle", -1423198879);

    public SignalStateMachineState BaseLayer_IPodInitialise = new SignalStateMachineState("Base Layer.iPodInitialise", -1868467041);

    public List<SignalStateMachineState> GetStateList()
    {
        List<SignalStateMachineState> stateMachineStates = new List<SignalStateMachineState>();
        // The list order is initialise, then start, then idle, while start is declared first.
        // Index 0 is therefore BaseLayer_IPodInitialise, not the first field.
        stateMachineStates.Add(BaseLayer_IPodInitialise);
        stateMachineStates.Add(BaseLayer_IPodStart);
        stateMachineStates.Add(BaseLayer_IPodIdle);
        return stateMachineStates;
    }
}
