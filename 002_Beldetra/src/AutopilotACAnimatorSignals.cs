/*
 * Exposes a single state, "Base Layer.idle", and returns it as a one-item list that is built fresh
 * on each GetStateList call.
 */
using System.Collections.Generic;
using Calratec.Signals;

public class AutopilotACAnimatorSignals : ISignalsGroup
{

    public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.idle", -178524345);

    public List<SignalStateMachineState> GetStateList()
    {
        List<SignalStateMachineState> stateMachineStates = new List<SignalStateMachineState>();
        stateMachineStates.Add(BaseLayer_Idle);
        return stateMachineStates;
    }
}
