/*
 * Defines three top-level states, Window, Idle and Crash, and returns them in a new list on each
 * call.
 */
using System.Collections.Generic;
using Calratec.Signals;

public class CowAnimatorSignals : ISignalsGroup
{

    public SignalStateMachineState BaseLayer_Window = new SignalStateMachineState("Base Layer.Window", -1887743320);

    public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.Idle", 1432961145);

    public SignalStateMachineState BaseLayer_Crash = new SignalStateMachineState("Base Layer.Crash", -1822060455);

    public List<SignalStateMachineState> GetStateList()
    {
        List<SignalStateMachineState> stateMachineStates = new List<SignalStateMachineState>();
        // Idle is added first even though Window is declared first, so the list reads Idle,
        // Window, Crash rather than following declaration order.
        stateMachineStates.Add(BaseLayer_Idle);
        stateMachineStates.Add(BaseLayer_Window);
        stateMachineStates.Add(BaseLayer_Crash);
        return stateMachineStates;
    }
}
