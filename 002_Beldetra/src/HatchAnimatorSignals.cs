/*
 * Lists three Base Layer states, idle, OpenHatch and OpenIdle, and returns them in declaration
 * order as a new list on each call.
 */
using Calratec.Signals;

public class HatchAnimatorSignals : ISignalsGroup
{
    public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.idle", -178524345);

    public SignalStateMachineState BaseLayer_OpenHatch = new SignalStateMachineState("Base Layer.OpenHatch", -388885241);

    /// <summary>
    /// The path and integer for OpenIdle match those in the Fidge group, and the lowercase idle
    /// path matches the Frog and Globe groups.
    /// </summary>
    public SignalStateMachineState BaseLayer_OpenIdle = new SignalStateMachineState("Base Layer.OpenIdle", -1331372821);

    public System.Collections.Generic.List<SignalStateMachineState> GetStateList()
	{
		System.Collections.Generic.List<SignalStateMachineState> list = new System.Collections.Generic.List<SignalStateMachineState>();
        list.Add(BaseLayer_Idle);
        list.Add(BaseLayer_OpenHatch);
        list.Add(BaseLayer_OpenIdle);
		return list;
	}
}
