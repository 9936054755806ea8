/*
 * Exposes the single state "Base Layer.endscene", and GetStateList wraps it in a new one-item list
 * each time it is called.
 */
using System.Collections.Generic;
using Calratec.Signals;

public class EndScreenAnimAnimatorSignals : ISignalsGroup
{

    public SignalStateMachineState BaseLayer_Endscene = new SignalStateMachineState("Base Layer.endscene", 1084523167);

    public List<SignalStateMachineState> GetStateList()
    {
        List<SignalStateMachineState> stateMachineStates = new List<SignalStateMachineState>();
        stateMachineStates.Add(BaseLayer_Endscene);
        return stateMachineStates;
    }
}
