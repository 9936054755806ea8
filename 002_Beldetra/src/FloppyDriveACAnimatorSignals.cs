/*
 * Declares three Base Layer states, Idle, Out and In, for one state machine and returns them in
 * that order from GetStateList.
 */
using Calratec.Signals;

public class FloppyDriveACAnimatorSignals : ISignalsGroup
{
    /// <summary>
    /// This path and integer also appear in the Fidge, Gertea and Guard groups, but each instance
    /// constructs its own object.
    /// </summary>
    public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.Idle", 1432961145);

    public SignalStateMachineState BaseLayer_Out = new SignalStateMachineState("Base Layer.Out", 657776896);

    public SignalStateMachineState BaseLayer_In = new SignalStateMachineState("Base Layer.In", -436882359);

    public System.Collections.Generic.List<SignalStateMachineState> GetStateList()
	{
		System.Collections.Generic.List<SignalStateMachineState> list = new System.Collections.Generic.List<SignalStateMachineState>();
        list.Add(BaseLayer_Idle);
        list.Add(BaseLayer_Out);
        list.Add(BaseLayer_In);
		return list;
	}
}
