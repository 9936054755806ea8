/*
 * Declares the idle and turn states of one state machine's Base Layer and returns both from
 * GetStateList.
 */
using Calratec.Signals;

public class GlobeACAnimatorSignals : ISignalsGroup
{
    public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.idle", -178524345);

    /// <summary>
    /// "Base Layer.turn" is paired with 157241109, not the Frog group's integer for "Base
    /// Layer.Turn", because the two paths differ in case.
    /// </summary>
    public SignalStateMachineState BaseLayer_Turn = new SignalStateMachineState("Base Layer.turn", 157241109);

    public System.Collections.Generic.List<SignalStateMachineState> GetStateList()
	{
		System.Collections.Generic.List<SignalStateMachineState> list = new System.Collections.Generic.List<SignalStateMachineState>();
        list.Add(BaseLayer_Idle);
        list.Add(BaseLayer_Turn);
		return list;
	}
}
