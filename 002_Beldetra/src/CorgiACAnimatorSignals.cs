/*
 * Declares three top-level states and two states nested in a Look group. GetStateList returns all
 * five in declaration order, in a list created anew on each call.
 */
using System.Collections.Generic;
using Calratec.Signals;

public class CorgiACAnimatorSignals : ISignalsGroup
{

    /// <summary>
    /// Here "Movement" is itself a top-level state. In groups where Movement is a parent segment,
    /// the paths are one segment longer.
    /// </summary>
    public SignalStateMachineState BaseLayer_Movement = new SignalStateMachineState("Base Layer.Movement", -409901381);

    public SignalStateMachineState BaseLayer_Circle = new SignalStateMachineState("Base Layer.Circle", -802632180);

    public SignalStateMachineState BaseLayer_Sit = new SignalStateMachineState("Base Layer.Sit", -729815479);

    /// <summary>
    /// The Look_ fields take their prefix from the middle segment of a three-part path, for example
    /// "Base Layer.Look.LookUp".
    /// </summary>
    public SignalStateMachineState Look_LookUp = new SignalStateMachineState("Base Layer.Look.LookUp", 1794220279);

    public SignalStateMachineState Look_LookMovement = new SignalStateMachineState("Base Layer.Look.LookMovement", 734997985);

    public List<SignalStateMachineState> GetStateList()
    {
        List<SignalStateMachineState> stateMachineStates = new List<SignalStateMachineState>();
        stateMachineStates.Add(BaseLayer_Movement);
        stateMachineStates.Add(BaseLayer_Circle);
        stateMachineStates.Add(BaseLayer_Sit);
        stateMachineStates.Add(Look_LookUp);
        stateMachineStates.Add(Look_LookMovement);
        return stateMachineStates;
    }
}
