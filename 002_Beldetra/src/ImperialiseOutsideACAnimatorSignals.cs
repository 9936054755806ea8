/*
 * Declares five Base Layer states for one state machine, idle, open, open_idle, close and landing,
 * and returns them from GetStateList in declaration order.
 */
using Calratec.Signals;

public class ImperialiseOutsideACAnimatorSignals : ISignalsGroup
{
    public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.idle", -178524345);

    public SignalStateMachineState BaseLayer_Open = new SignalStateMachineState("Base Layer.open", -1928341002);

    /// <summary>
    /// The path uses an underscore, "open_idle", which the field name folds into OpenIdle. Its
    /// integer differs from the one for the "Base Layer.OpenIdle" path used by the Fidge and Hatch
    /// groups.
    /// </summary>
    public SignalStateMachineState BaseLayer_OpenIdle = new SignalStateMachineState("Base Layer.open_idle", -1739048997);

    public SignalStateMachineState BaseLayer_Close = new SignalStateMachineState("Base Layer.close", -1773285818);

    public SignalStateMachineState BaseLayer_Landing = new SignalStateMachineState("Base Layer.landing", 15527313);

    public System.Collections.Generic.List<SignalStateMachineState> GetStateList()
	{
		System.Collections.Generic.List<SignalStateMachineState> list = new System.Collections.Generic.List<SignalStateMachineState>();
        list.Add(BaseLayer_Idle);
        list.Add(BaseLayer_Open);
        list.Add(BaseLayer_OpenIdle);
        list.Add(BaseLayer_Close);
        list.Add(BaseLayer_Landing);
		return list;
	}
}
