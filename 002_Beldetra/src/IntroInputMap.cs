/*
 * Input context for the intro, at priority 2, with a single state, id 0. In that state, pressing
 * button 0, 1 or 6 calls UIModel.Skip.
 */
using Calratec.InputManager;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu._Model;

public class IntroInputMap : StateDrivenInputContext
{
    [Inject]
    public IUIModel UIModel { get; set; }

    protected override void ConstructMap()
    {
        Priority = 2;

        InputHandlingState introState = new InputHandlingState(0);

        ButtonAction skipAction = new ButtonAction();
        skipAction.OnDown = () =>
        {
            UIModel.Skip();
        };

        // The same ButtonAction instance is shared by all three buttons.
        introState.AddButtonAction(0, skipAction);
        introState.AddButtonAction(1, skipAction);
        introState.AddButtonAction(6, skipAction);

        AddState(introState);
        SetState(0, false);
    }
}
