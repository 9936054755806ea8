/*
 * Groups the three flag states of one state machine's Base Layer and returns them from
 * GetStateList in declaration order, in a new list on each call.
 */
using Calratec.Signals;

public class FlagPoleEndingACAnimatorSignals : ISignalsGroup
{
    /// <summary>
    /// Field names turn the "Base Layer." prefix into BaseLayer_, while the string keeps the full
    /// dotted path.
    /// </summary>
    public SignalStateMachineState BaseLayer_FlagIdle = new SignalStateMachineState("Base Layer.FlagIdle", -1726738147);

    public SignalStateMachineState BaseLayer_FlagHoist = new SignalStateMachineState("Base Layer.FlagHoist", 382204909);

    public SignalStateMachineState BaseLayer_FlagHoistIdle = new SignalStateMachineState("Base Layer.FlagHoistIdle", -1845630169);

    public System.Collections.Generic.List<SignalStateMachineState> GetStateList()
	{
		System.Collections.Generic.List<SignalStateMachineState> list = new System.Collections.Generic.List<SignalStateMachineState>();
        list.Add(BaseLayer_FlagIdle);
        list.Add(BaseLayer_FlagHoist);
        list.Add(BaseLayer_FlagHoistIdle);
		return list;
	}
}
