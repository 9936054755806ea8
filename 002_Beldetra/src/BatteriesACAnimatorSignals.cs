/*
 * Declares four states directly under "Base Layer" and lists them in declaration order: start,
 * fall, floor, idle. GetStateList allocates a new list on every call.
 */
using System.Collections.Generic;
using Calratec.Signals;

public class BatteriesACAnimatorSignals : ISignalsGroup
{

    public SignalStateMachineState BaseLayer_Start = new SignalStateMachineState("Base Layer.start", 439687693);

    public SignalStateMachineState BaseLayer_Fall = new SignalStateMachineState("Base Layer.fall", -768637602);

    public SignalStateMachineState BaseLayer_Floor = new SignalStateMachineState("Base Layer.floor", 990484908);

    /// <summary>
    /// This path and integer match the idle field in the other groups that use "Base Layer.idle".
    /// Identical paths carry identical numbers across groups.
    /// </summary>
    public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.idle", -178524345);

    public List<SignalStateMachineState> GetStateList()
    {
        List<SignalStateMachineState> stateMachineStates = new List<SignalStateMachineState>();
        stateMachineStates.Add(BaseLayer_Start);
        stateMachineStates.Add(BaseLayer_Fall);
        stateMachineStates.Add(BaseLayer_Floor);
        stateMachineStates.Add(BaseLayer_Idle);
        return stateMachineStates;
    }
}
