/*
 * Holds two top-level states, Idle then Bookcase, and returns them in that order in a new list
 * each time GetStateList runs.
 */
using System.Collections.Generic;
using Calratec.Signals;

public class BookcaseACAnimatorSignals : ISignalsGroup
{

    public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.Idle", 1432961145);

    /// <summary>
    /// A state added here also needs an Add call below, because a field on its own is never listed.
    /// </summary>
    public SignalStateMachineState BaseLayer_Bookcase = new SignalStateMachineState("Base Layer.Bookcase", -682489308);

    public List<SignalStateMachineState> GetStateList()
    {
        List<SignalStateMachineState> stateMachineStates = new List<SignalStateMachineState>();
        stateMachineStates.Add(BaseLayer_Idle);
        stateMachineStates.Add(BaseLayer_Bookcase);
        return stateMachineStates;
    }
}
