/*
 * Declares top-level Idle and Open states and returns them, Idle first, in a new list per call.
 */
using System.Collections.Generic;
using Calratec.Signals;

public class Door2AnimatorSignals : ISignalsGroup
{

    /// <summary>
    /// The path strings and integers are identical to those in DoorAnimatorSignals, but the two
    /// groups hold separate fields.
    /// </summary>
    public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.Idle", 1432961145);

    public SignalStateMachineState BaseLayer_Open = new SignalStateMachineState("Base Layer.Open", 759002824);

    public List<SignalStateMachineState> GetStateList()
    {
        List<SignalStateMachineState> stateMachineStates = new List<SignalStateMachineState>();
        stateMachineStates.Add(BaseLayer_Idle);
        stateMachineStates.Add(BaseLayer_Open);
        return stateMachineStates;
    }
}
