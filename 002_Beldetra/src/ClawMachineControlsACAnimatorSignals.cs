/*
 * Holds an idle state and a use state directly under "Base Layer" and returns them, idle first, in
 * a new list on each call.
 */
using System.Collections.Generic;
using Calratec.Signals;

public class ClawMachineControlsACAnimatorSignals : ISignalsGroup
{

    /// <summary>
    /// Uses the same lower-case path and integer as the idle field in other groups.
    /// </summary>
    public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.idle", -178524345);

    public SignalStateMachineState BaseLayer_Use = new SignalStateMachineState("Base Layer.use", 841090610);

    public List<SignalStateMachineState> GetStateList()
    {
        List<SignalStateMachineState> stateMachineStates = new List<SignalStateMachineState>();
        stateMachineStates.Add(BaseLayer_Idle);
        stateMachineStates.Add(BaseLayer_Use);
        return stateMachineStates;
    }
}
