/*
 * Defines two top-level states, CameraStart and CameraMovement. GetStateList returns them in
 * declaration order in a freshly built list.
 */
using System.Collections.Generic;
using Calratec.Signals;

public class CameraMovementACAnimatorSignals : ISignalsGroup
{

    /// <summary>
    /// Both paths are Pascal case with no spaces, so each field name is the path's last segment
    /// prefixed with BaseLayer_.
    /// </summary>
    public SignalStateMachineState BaseLayer_CameraStart = new SignalStateMachineState("Base Layer.CameraStart", -1341276754);

    public SignalStateMachineState BaseLayer_CameraMovement = new SignalStateMachineState("Base Layer.CameraMovement", 211645902);

    public List<SignalStateMachineState> GetStateList()
    {
        List<SignalStateMachineState> stateMachineStates = new List<SignalStateMachineState>();
        stateMachineStates.Add(BaseLayer_CameraStart);
        stateMachineStates.Add(BaseLayer_CameraMovement);
        return stateMachineStates;
    }
}
