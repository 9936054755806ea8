/*
 * Lists five Base Layer states of one state machine, each field pairing a state path with an
 * integer. GetStateList hands them back in declaration order as a new list.
 */
using Calratec.Signals;

public class FidgeACAnimatorSignals : ISignalsGroup
{
    /// <summary>
    /// The path "Base Layer.Idle" is paired with 1432961145 here and in other groups, while the
    /// lowercase "Base Layer.idle" elsewhere uses -178524345, so case in the path matters.
    /// </summary>
    public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.Idle", 1432961145);

    public SignalStateMachineState BaseLayer_Open = new SignalStateMachineState("Base Layer.Open", 759002824);

    public SignalStateMachineState BaseLayer_Take = new SignalStateMachineState("Base Layer.Take", -1097819369);

    public SignalStateMachineState BaseLayer_Close = new SignalStateMachineState("Base Layer.Close", 1468850498);

    public SignalStateMachineState BaseLayer_OpenIdle = new SignalStateMachineState("Base Layer.OpenIdle", -1331372821);

    public System.Collections.Generic.List<SignalStateMachineState> GetStateList()
	{
		System.Collections.Generic.List<SignalStateMachineState> list = new System.Collections.Generic.List<SignalStateMachineState>();
        list.Add(BaseLayer_Idle);
        list.Add(BaseLayer_Open);
        list.Add(BaseLayer_Take);
        list.Add(BaseLayer_Close);
        list.Add(BaseLayer_OpenIdle);
		return list;
	}
}
