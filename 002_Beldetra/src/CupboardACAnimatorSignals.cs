/*
 * Declares six top-level states with lower-case paths and returns them in declaration order: idle,
 * shake, unscrewed, unscrew, motor, open. Each GetStateList call allocates a fresh list.
 */
using System.Collections.Generic;
using Calratec.Signals;

public class CupboardACAnimatorSignals : ISignalsGroup
{

    public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.idle", -178524345);

    public SignalStateMachineState BaseLayer_Shake = new SignalStateMachineState("Base Layer.shake", -246776896);

    /// <summary>
    /// Unscrewed and unscrew are separate states with different paths and integers that differ by a
    /// single suffix. Keep them distinct when editing; the list places unscrewed before unscrew.
    /// </summary>
    public SignalStateMachineState BaseLayer_Unscrewed = new SignalStateMachineState("Base Layer.unscrewed", -1154112260);

    public SignalStateMachineState BaseLayer_Unscrew = new SignalStateMachineState("Base Layer.unscrew", -395613971);

    public SignalStateMachineState BaseLayer_Motor = new SignalStateMachineState("Base Layer.motor", 1310673858);

    public SignalStateMachineState BaseLayer_Open = new SignalStateMachineState("Base Layer.open", -1928341002);

    public List<SignalStateMachineState> GetStateList()
    {
        List<SignalStateMachineState> stateMachineStates = new List<SignalStateMachineState>();
        stateMachineStates.Add(BaseLayer_Idle);
        stateMachineStates.Add(BaseLayer_Shake);
        stateMachineStates.Add(BaseLayer_Unscrewed);
        stateMachineStates.Add(BaseLayer_Unscrew);
        stateMachineStates.Add(BaseLayer_Motor);
        stateMachineStates.Add(BaseLayer_Open);
        return stateMachineStates;
    }
}
