/*
 * Pointer input for the intro: pressing the left, right or middle button, or clicking the pointer,
 * calls UIModel.Skip.
 */
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu._Model;
using Calratec;
using strange.extensions.signal.impl;
using Calratec.InputManager;

public class PointerIntroInputMap : StateDrivenPointerInputContext<PointerEventArgs>
{
    [Inject]
    public ISceneLoader SceneLoader { get; set; }

    [Inject]
    public IUIModel UIModel { get; set; }

    protected override void ConstructMap()
    {
        // Priority 2 is used both as the default and as the current priority.
        var defaultPriority = 2;
        DefaultPriority = defaultPriority;
        Priority = defaultPriority;

        // start state
        var stateProfiler = new PointerInputHandlingState<PointerEventArgs>(0);
        // All three mouse buttons share this one action, and skip fires on press rather than on
        // release.
        var buttonAction = new ButtonAction { OnDown = () => UIModel.Skip() };
        stateProfiler.AddButtonAction(Calratec.MouseButtons.Left, buttonAction);
        stateProfiler.AddButtonAction(Calratec.MouseButtons.Right, buttonAction);
        stateProfiler.AddButtonAction(Calratec.MouseButtons.Middle, buttonAction);
        stateProfiler.AddPointerAction(new PointerAction<PointerEventArgs> { OnClick = args => UIModel.Skip() });
        AddState(stateProfiler);

        // Selects state 0, the id given to the only state added above.
        SetState(0, false);
    }
}
