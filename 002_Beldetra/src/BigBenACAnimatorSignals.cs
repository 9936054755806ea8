/*
 * Holds two top-level states, Idle and Launch, and returns them in that order in a list built anew
 * on each call.
 */
using System.Collections.Generic;
using Calratec.Signals;

public class BigBenACAnimatorSignals : ISignalsGroup
{

    /// <summary>
    /// Capitalised "Idle" carries a different integer from lower-case "idle" elsewhere, so casing
    /// matters.
    /// </summary>
    public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.Idle", 1432961145);

    public SignalStateMachineState BaseLayer_Launch = new SignalStateMachineState("Base Layer.Launch", 2099838080);

    public List<SignalStateMachineState> GetStateList()
    {
        List<SignalStateMachineState> stateMachineStates = new List<SignalStateMachineState>();
        stateMachineStates.Add(BaseLayer_Idle);
        stateMachineStates.Add(BaseLayer_Launch);
        return stateMachineStates;
    }
}
