/*
 * Describes twenty-one states of one state machine. One Idle state sits directly under Base Layer,
 * and the rest are spread over seven sub-machines: Tea1, Tea2, Phone1, Phone2, Platter, Bookcase
 * and ComputerGuards. Each field takes its sub-machine's name as prefix, and its path has three
 * dot-separated segments: layer, sub-machine, state. GetStateList returns all of them in a new
 * list on each call, in declaration order.
 */
using Calratec.Signals;

public class GuardACAnimatorSignals : ISignalsGroup
{
    public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.Idle", 1432961145);

    /// <summary>
    /// The field name drops the underscore in the state "Tea1_Idle", giving Tea1_Tea1Idle. The Tea2
    /// and Phone sub-machines follow the same pattern.
    /// </summary>
    public SignalStateMachineState Tea1_Tea1Idle = new SignalStateMachineState("Base Layer.Tea1.Tea1_Idle", 818676203);

    public SignalStateMachineState Tea1_Tea1 = new SignalStateMachineState("Base Layer.Tea1.Tea1", 392798270);

    public SignalStateMachineState Tea2_Tea2Idle = new SignalStateMachineState("Base Layer.Tea2.Tea2_Idle", 800724292);

    public SignalStateMachineState Tea2_Tea2 = new SignalStateMachineState("Base Layer.Tea2.Tea2", 150242090);

    public SignalStateMachineState Phone1_Phone1Idle = new SignalStateMachineState("Base Layer.Phone1.Phone1_Idle", 243543821);

    public SignalStateMachineState Phone1_Phone1 = new SignalStateMachineState("Base Layer.Phone1.Phone1", -1947848465);

    public SignalStateMachineState Phone2_Phone2Idle = new SignalStateMachineState("Base Layer.Phone2.Phone2_Idle", 903491949);

    public SignalStateMachineState Phone2_Phone2 = new SignalStateMachineState("Base Layer.Phone2.Phone2", -1671403850);

    /// <summary>
    /// Platter is the only sub-machine here whose four states include no _Idle state.
    /// </summary>
    public SignalStateMachineState Platter_PlatterOpen = new SignalStateMachineState("Base Layer.Platter.PlatterOpen", -759150924);

    public SignalStateMachineState Platter_PlatterStart = new SignalStateMachineState("Base Layer.Platter.PlatterStart", -2101807826);

    public SignalStateMachineState Platter_PlatterWalk = new SignalStateMachineState("Base Layer.Platter.PlatterWalk", -81674427);

    public SignalStateMachineState Platter_PlatterButton = new SignalStateMachineState("Base Layer.Platter.PlatterButton", -1681195293);

    /// <summary>
    /// Bookcase declares its action state before Bookcase_Idle, the reverse of the Tea and Phone
    /// sub-machines, and GetStateList keeps that order.
    /// </summary>
    public SignalStateMachineState Bookcase_Bookcase = new SignalStateMachineState("Base Layer.Bookcase.Bookcase", 31199910);

    public SignalStateMachineState Bookcase_BookcaseIdle = new SignalStateMachineState("Base Layer.Bookcase.Bookcase_Idle", -1177787897);

    /// <summary>
    /// ComputerGuards is the largest sub-machine, with six states. Its Newspaper and Newspaper_Idle
    /// states are not named after the sub-machine, unlike the states of every other sub-machine
    /// here.
    /// </summary>
    public SignalStateMachineState ComputerGuards_Computer1 = new SignalStateMachineState("Base Layer.ComputerGuards.Computer1", 1444270236);

    public SignalStateMachineState ComputerGuards_NewspaperIdle = new SignalStateMachineState("Base Layer.ComputerGuards.Newspaper_Idle", 140893863);

    public SignalStateMachineState ComputerGuards_Newspaper = new SignalStateMachineState("Base Layer.ComputerGuards.Newspaper", 742148055);

    public SignalStateMachineState ComputerGuards_ComputerSalute = new SignalStateMachineState("Base Layer.ComputerGuards.ComputerSalute", -1230822315);

    public SignalStateMachineState ComputerGuards_Computer2 = new SignalStateMachineState("Base Layer.ComputerGuards.Computer2", -820215514);

    public SignalStateMachineState ComputerGuards_ComputerPunch = new SignalStateMachineState("Base Layer.ComputerGuards.ComputerPunch", 1504026514);

    public System.Collections.Generic.List<SignalStateMachineState> GetStateList()
	{
		System.Collections.Generic.List<SignalStateMachineState> list = new System.Collections.Generic.List<SignalStateMachineState>();
        // Order matches declaration exactly: Idle at index 0, then each sub-machine's states kept
        // together, ending with ComputerPunch at index 20, for 21 entries in all.
        list.Add(BaseLayer_Idle);
        list.Add(Tea1_Tea1Idle);
        list.Add(Tea1_Tea1);
        list.Add(Tea2_Tea2Idle);
        list.Add(Tea2_Tea2);
        list.Add(Phone1_Phone1Idle);
        list.Add(Phone1_Phone1);
        list.Add(Phone2_Phone2Idle);
        list.Add(Phone2_Phone2);
        list.Add(Platter_PlatterOpen);
        list.Add(Platter_PlatterStart);
        list.Add(Platter_PlatterWalk);
        list.Add(Platter_PlatterButton);
        list.Add(Bookcase_Bookcase);
        list.Add(Bookcase_BookcaseIdle);
        list.Add(ComputerGuards_Computer1);
        list.Add(ComputerGuards_NewspaperIdle);
        list.Add(ComputerGuards_Newspaper);
        list.Add(ComputerGuards_ComputerSalute);
        list.Add(ComputerGuards_Computer2);
        list.Add(ComputerGuards_ComputerPunch);
		return list;
	}
}
