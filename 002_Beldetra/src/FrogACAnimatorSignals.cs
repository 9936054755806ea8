/*
 * Describes ten states of one state machine: seven directly under Base Layer and three inside a
 * Sleep sub-machine, whose paths carry the extra "Sleep." segment. GetStateList collects them in a
 * new list, but not in declaration order: idle comes first, then the other Base Layer states, then
 * the three sleep states.
 */
using Calratec.Signals;

public class FrogACAnimatorSignals : ISignalsGroup
{
    public SignalStateMachineState BaseLayer_Turn = new SignalStateMachineState("Base Layer.Turn", -1452416981);

    public SignalStateMachineState BaseLayer_Hop = new SignalStateMachineState("Base Layer.hop", -1384738905);

    public SignalStateMachineState BaseLayer_Croak = new SignalStateMachineState("Base Layer.croak", -1178094786);

    public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.idle", -178524345);

    public SignalStateMachineState BaseLayer_Taken = new SignalStateMachineState("Base Layer.taken", 983865738);

    public SignalStateMachineState BaseLayer_Lift = new SignalStateMachineState("Base Layer.lift", 1510098014);

    public SignalStateMachineState BaseLayer_Offer = new SignalStateMachineState("Base Layer.offer", -1399142212);

    /// <summary>
    /// States inside a sub-machine take that sub-machine's name, Sleep_, as their field prefix
    /// instead of BaseLayer_, though the path still begins with "Base Layer.".
    /// </summary>
    public SignalStateMachineState Sleep_Sleep1 = new SignalStateMachineState("Base Layer.Sleep.sleep1", 862236884);

    public SignalStateMachineState Sleep_Sleep2 = new SignalStateMachineState("Base Layer.Sleep.sleep2", -1435639442);

    public SignalStateMachineState Sleep_Sleep3 = new SignalStateMachineState("Base Layer.Sleep.sleep3", -580201992);

    public System.Collections.Generic.List<SignalStateMachineState> GetStateList()
	{
		System.Collections.Generic.List<SignalStateMachineState> list = new System.Collections.Generic.List<SignalStateMachineState>();
        // idle is declared fourth but added first, so it sits at index 0 and Turn, hop and croak
        // follow at indexes 1 to 3.
        list.Add(BaseLayer_Idle);
        list.Add(BaseLayer_Turn);
        list.Add(BaseLayer_Hop);
        list.Add(BaseLayer_Croak);
        list.Add(BaseLayer_Taken);
        list.Add(BaseLayer_Lift);
        list.Add(BaseLayer_Offer);
        list.Add(Sleep_Sleep1);
        list.Add(Sleep_Sleep2);
        list.Add(Sleep_Sleep3);
		return list;
	}
}
