/*
 * Describes twenty-six states of one state machine at three depths. Four sit directly under Base
 * Layer; the rest sit under an iWheel-On sub-machine, which itself holds iWheel-Idle,
 * GrabOrInteract, Look, Use and Talk. Field names keep only the innermost sub-machine as prefix
 * and drop hyphens, so "Base Layer.iWheel-On.iWheel-Idle.in" becomes IWheelIdle_In. GetStateList
 * returns every state in a new list, with idle-noselect moved ahead of the button states.
 */
using Calratec.Signals;

public class InteractionWheelsAnimatorSignals : ISignalsGroup
{
    /// <summary>
    /// These four Base Layer states sit outside iWheel-On, so their paths have two segments, while
    /// every other path in this group has four.
    /// </summary>
    public SignalStateMachineState BaseLayer_ButtonIn = new SignalStateMachineState("Base Layer.button-in", -351570990);

    public SignalStateMachineState BaseLayer_ButtonOut = new SignalStateMachineState("Base Layer.button-out", 1088902411);

    public SignalStateMachineState BaseLayer_IdleNoselect = new SignalStateMachineState("Base Layer.idle-noselect", 1402394712);

    public SignalStateMachineState BaseLayer_ButtonIdle = new SignalStateMachineState("Base Layer.button-idle", -1025750459);

    /// <summary>
    /// The fourteen iWheel-Idle states form seven pairs, a plain form and an interact form, such as
    /// "in" and "in-interact". Each member of a pair has its own path and integer.
    /// </summary>
    public SignalStateMachineState IWheelIdle_IdleSelect = new SignalStateMachineState("Base Layer.iWheel-On.iWheel-Idle.idle-select", -1118111797);

    public SignalStateMachineState IWheelIdle_In = new SignalStateMachineState("Base Layer.iWheel-On.iWheel-Idle.in", 1294972201);

    public SignalStateMachineState IWheelIdle_Out = new SignalStateMachineState("Base Layer.iWheel-On.iWheel-Idle.out", 1781422681);

    public SignalStateMachineState IWheelIdle_InInteract = new SignalStateMachineState("Base Layer.iWheel-On.iWheel-Idle.in-interact", -350768603);

    public SignalStateMachineState IWheelIdle_OutInteract = new SignalStateMachineState("Base Layer.iWheel-On.iWheel-Idle.out-interact", -40208377);

    public SignalStateMachineState IWheelIdle_IdleSelectInteract = new SignalStateMachineState("Base Layer.iWheel-On.iWheel-Idle.idle-select-interact", 1068316749);

    public SignalStateMachineState IWheelIdle_OutActiveInteract = new SignalStateMachineState("Base Layer.iWheel-On.iWheel-Idle.out-active-interact", -287931058);

    public SignalStateMachineState IWheelIdle_OutActive = new SignalStateMachineState("Base Layer.iWheel-On.iWheel-Idle.out-active", -118957196);

    /// <summary>
    /// In the talk, use and look out states, "interact" sits between the action and "out", as in
    /// "talk-interact-out", and the field names keep that word order.
    /// </summary>
    public SignalStateMachineState IWheelIdle_TalkOut = new SignalStateMachineState("Base Layer.iWheel-On.iWheel-Idle.talk-out", 1568984516);

    public SignalStateMachineState IWheelIdle_TalkInteractOut = new SignalStateMachineState("Base Layer.iWheel-On.iWheel-Idle.talk-interact-out", 262392431);

    public SignalStateMachineState IWheelIdle_UseOut = new SignalStateMachineState("Base Layer.iWheel-On.iWheel-Idle.use-out", 210692351);

    public SignalStateMachineState IWheelIdle_UseInteractOut = new SignalStateMachineState("Base Layer.iWheel-On.iWheel-Idle.use-interact-out", 1911782478);

    public SignalStateMachineState IWheelIdle_LookOut = new SignalStateMachineState("Base Layer.iWheel-On.iWheel-Idle.look-out", 611446441);

    public SignalStateMachineState IWheelIdle_LookInteractOut = new SignalStateMachineState("Base Layer.iWheel-On.iWheel-Idle.look-interact-out", -820150178);

    /// <summary>
    /// GrabOrInteract differs from the Look, Use and Talk sub-machines: its two states are interact
    /// and grab, not a plain state and its -interact form.
    /// </summary>
    public SignalStateMachineState GrabOrInteract_Interact = new SignalStateMachineState("Base Layer.iWheel-On.GrabOrInteract.interact", -1864987699);

    public SignalStateMachineState GrabOrInteract_Grab = new SignalStateMachineState("Base Layer.iWheel-On.GrabOrInteract.grab", 494833483);

    /// <summary>
    /// Look, Use and Talk each hold a plain state and its "-interact" form, under the path prefix
    /// "Base Layer.iWheel-On." followed by the sub-machine name.
    /// </summary>
    public SignalStateMachineState Look_Look = new SignalStateMachineState("Base Layer.iWheel-On.Look.look", 1865998143);

    public SignalStateMachineState Look_LookInteract = new SignalStateMachineState("Base Layer.iWheel-On.Look.look-interact", -1644481584);

    public SignalStateMachineState Use_Use = new SignalStateMachineState("Base Layer.iWheel-On.Use.use", -399920038);

    public SignalStateMachineState Use_UseInteract = new SignalStateMachineState("Base Layer.iWheel-On.Use.use-interact", -997001012);

    public SignalStateMachineState Talk_Talk = new SignalStateMachineState("Base Layer.iWheel-On.Talk.talk", -396609984);

    public SignalStateMachineState Talk_TalkInteract = new SignalStateMachineState("Base Layer.iWheel-On.Talk.talk-interact", 1379028232);

    public System.Collections.Generic.List<SignalStateMachineState> GetStateList()
	{
		System.Collections.Generic.List<SignalStateMachineState> list = new System.Collections.Generic.List<SignalStateMachineState>();
        // idle-noselect is declared third but added first, so it is index 0. The button states
        // follow at indexes 1 to 3, and the iWheel-On states fill indexes 4 to 25 in declaration
        // order.
        list.Add(BaseLayer_IdleNoselect);
        list.Add(BaseLayer_ButtonIn);
        list.Add(BaseLayer_ButtonOut);
        list.Add(BaseLayer_ButtonIdle);
        list.Add(IWheelIdle_IdleSelect);
        list.Add(IWheelIdle_In);
        list.Add(IWheelIdle_Out);
        list.Add(IWheelIdle_InInteract);
        list.Add(IWheelIdle_OutInteract);
        list.Add(IWheelIdle_IdleSelectInteract);
        list.Add(IWheelIdle_OutActiveInteract);
        list.Add(IWheelIdle_OutActive);
        list.Add(IWheelIdle_TalkOut);
        list.Add(IWheelIdle_TalkInteractOut);
        list.Add(IWheelIdle_UseOut);
        list.Add(IWheelIdle_UseInteractOut);
        list.Add(IWheelIdle_LookOut);
        list.Add(IWheelIdle_LookInteractOut);
        list.Add(GrabOrInteract_Interact);
        list.Add(GrabOrInteract_Grab);
        list.Add(Look_Look);
        list.Add(Look_LookInteract);
        list.Add(Use_Use);
        list.Add(Use_UseInteract);
        list.Add(Talk_Talk);
        list.Add(Talk_TalkInteract);
		return list;
	}
}
