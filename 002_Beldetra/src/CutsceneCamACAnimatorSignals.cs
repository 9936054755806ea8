/*
 * Holds two top-level states, EndFlagIdle and EndFlag, and returns them in that order in a list
 * built anew on each call.
 */
using System.Collections.Generic;
using Calratec.Signals;

public class CutsceneCamACAnimatorSignals : ISignalsGroup
{

    /// <summary>
    /// Neither path has a group segment, so both field names take the BaseLayer_ prefix.
    /// </summary>
    public SignalStateMachineState BaseLayer_EndFlagIdle = new SignalStateMachineState("Base Layer.EndFlagIdle", -1412236319);

    public SignalStateMachineState BaseLayer_EndFlag = new SignalStateMachineState("Base Layer.EndFlag", 1783071291);

    public List<SignalStateMachineState> GetStateList()
    {
        List<SignalStateMachineState> stateMachineStates = new List<SignalStateMachineState>();
        stateMachineStates.Add(BaseLayer_EndFlagIdle);
        stateMachineStates.Add(BaseLayer_EndFlag);
        return stateMachineStates;
    }
}
