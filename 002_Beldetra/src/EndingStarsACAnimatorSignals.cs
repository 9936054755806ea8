/*
 * Declares two top-level states and three nested in a MainMenu group. GetStateList returns all
 * five in a fixed order that starts with the menu state.
 */
using System.Collections.Generic;
using Calratec.Signals;

public class EndingStarsACAnimatorSignals : ISignalsGroup
{

    public SignalStateMachineState BaseLayer_Intro = new SignalStateMachineState("Base Layer.intro", -1622570334);

    public SignalStateMachineState BaseLayer_Still = new SignalStateMachineState("Base Layer.still", -754193348);

    public SignalStateMachineState MainMenu_Menu = new SignalStateMachineState("Base Layer.MainMenu.menu", 357887011);

    public SignalStateMachineState MainMenu_MenuToIntro = new SignalStateMachineState("Base Layer.MainMenu.menu_to_intro", -730111564);

    public SignalStateMachineState MainMenu_IntoMenu = new SignalStateMachineState("Base Layer.MainMenu.into_menu", 126692995);

    public List<SignalStateMachineState> GetStateList()
    {
        List<SignalStateMachineState> stateMachineStates = new List<SignalStateMachineState>();
        // MainMenu_Menu is declared third but added first, so the list reads menu, intro, still,
        // menu_to_intro, into_menu. Code that reads by index must follow this order, not the field
        // order.
        stateMachineStates.Add(MainMenu_Menu);
        stateMachineStates.Add(BaseLayer_Intro);
        stateMachineStates.Add(BaseLayer_Still);
        stateMachineStates.Add(MainMenu_MenuToIntro);
        stateMachineStates.Add(MainMenu_IntoMenu);
        return stateMachineStates;
    }
}
