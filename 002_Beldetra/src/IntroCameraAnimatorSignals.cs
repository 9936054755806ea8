/*
 * Declares five states of one state machine, intro and still directly under Base Layer and three
 * under a MainMenu sub-machine, and returns them from GetStateList.
 */
using Calratec.Signals;

public class IntroCameraAnimatorSignals : ISignalsGroup
{
    public SignalStateMachineState BaseLayer_Intro = new SignalStateMachineState("Base Layer.intro", -1622570334);

    public SignalStateMachineState BaseLayer_Still = new SignalStateMachineState("Base Layer.still", -754193348);

    public SignalStateMachineState MainMenu_Menu = new SignalStateMachineState("Base Layer.MainMenu.menu", 357887011);

    public SignalStateMachineState MainMenu_MenuToIntro = new SignalStateMachineState("Base Layer.MainMenu.menu_to_intro", -730111564);

    public SignalStateMachineState MainMenu_IntoMenu = new SignalStateMachineState("Base Layer.MainMenu.into_menu", 126692995);

    public System.Collections.Generic.List<SignalStateMachineState> GetStateList()
	{
		System.Collections.Generic.List<SignalStateMachineState> list = new System.Collections.Generic.List<SignalStateMachineState>();
        // still is added before intro, the reverse of declaration order, so index 0 is still. The
        // MainMenu states follow at indexes 2 to 4 in declared order.
        list.Add(BaseLayer_Still);
        list.Add(BaseLayer_Intro);
        list.Add(MainMenu_Menu);
        list.Add(MainMenu_MenuToIntro);
        list.Add(MainMenu_IntoMenu);
		return list;
	}
}
