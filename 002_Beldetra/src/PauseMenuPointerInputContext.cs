/*
 * Routes pointer and gamepad input according to the game's load and pause state. ConstructMap
 * subscribes to pause, unpause, start, stop, input-type and cleanup signals, builds four input
 * states keyed by LoadGameStates, and starts in MAIN_MENU. The signal handlers switch the active
 * state, and _loading records whether a game has started so that resuming returns to the right
 * state. Update polls the scene loader each frame and moves into TRANSITION_FROM_GAME_IN while a
 * load is in progress.
 */
using Calratec;
using System;
using UnityEngine;
using Calratec.Menu;
using Assets.Beldetra.IoC.GDC;
using Calratec.Scripts;
using Calratec.InputManager;
using Calratec.InputManager.Model;

public class PauseMenuPointerInputContext : StateDrivenPointerInputContext<PointerEventArgs>
{
    /// <summary>
    /// Starts true because no game has started yet. OnStart clears it, while OnStop and
    /// ConfirmActivation set it again, and OnResume reads it to choose between MAIN_MENU and
    /// RUNNING.
    /// </summary>
    private bool _loading = true;

    [Inject]
    public MenuSignals menuSignals { get; set; }

    [Inject]
    public PauseGame pauseSignal { get; set; }

    [Inject]
    public UnpauseGame unpauseSignal { get; set; }

    [Inject]
    public GameSignals TheGameSignals { get; set; }

    [Inject]
    public MouseCursorSelectorSignals MouseCursorSignals { get; set; }

    [Inject]
    public IInputTypeModel InputTypeModel { get; set; }

    [Inject]
    public ISceneLoader SceneLoader { get; set; }

    /// <summary>
    /// Undoes the subscriptions made in ConstructMap, and removes itself from Cleanup so it does
    /// not run again on a later cleanup dispatch.
    /// </summary>
    void CleanupSignals()
    {
        pauseSignal.RemoveListener(OnPause);
        unpauseSignal.RemoveListener(OnResume);
        TheGameSignals.StartGame.RemoveListener(OnStart);
        TheGameSignals.StopGame.RemoveListener(OnStop);
        CalratecContext.Cleanup.RemoveListener(CleanupSignals);
    }

    protected override void ConstructMap()
    {
        Priority = DefaultPriority = 2;
        
        pauseSignal.AddListener(OnPause);
        unpauseSignal.AddListener(OnResume);
        TheGameSignals.StartGame.AddListener(OnStart);
        TheGameSignals.StopGame.AddListener(OnStop);
        InputTypeModel.OnInputTypeChanged.AddListener(ResetInputType);
        CalratecContext.Cleanup.AddListener(CleanupSignals);

        // Active in RUNNING: the pause button click or gamepad Button7 dispatches pause.
        // pauseAction is kept outside this block because the MAIN_MENU state reuses the same
        // object for Button7.
        PointerInputHandlingState<PointerEventArgs> unpausedInput = new PointerInputHandlingState<PointerEventArgs>(LoadGameStates.RUNNING);
        ButtonAction pauseAction;
        {
            // pause button
            unpausedInput.AddPointerAction(new PointerAction<PauseButtonEventArgs> { OnClick = (args) => { pauseSignal.Dispatch(); args.handled = true; } });
            pauseAction = new ButtonAction { OnDown = () => pauseSignal.Dispatch() };
            unpausedInput.AddButtonAction((int)GamePadButton.Button7, pauseAction);
        }

        // This is the state OnPause enters, so here the pause button and Button7 dispatch unpause
        // instead of pause. The remaining buttons and axes forward to menu signals.
        PointerInputHandlingState<PointerEventArgs> loadingInput = new PointerInputHandlingState<PointerEventArgs>(LoadGameStates.TRANSITION_FROM_MENU_IN);
        {
            // pause button
            loadingInput.AddPointerAction(new PointerAction<PauseButtonEventArgs> { OnClick = (args) => { unpauseSignal.Dispatch(); args.handled = true; } });

            // gameplay destick
            ButtonAction selectAction = new ButtonAction(menuSignals.Select);
            loadingInput.AddButtonAction((int)GamePadButton.Action, selectAction);
            // Select runs on Action down in addition to the menuSignals.Select handler the action
            // was built with.
            selectAction.OnDown += Select;
            loadingInput.AddButtonAction((int)GamePadButton.Cancel, new ButtonAction(menuSignals.Cancel));
            loadingInput.AddButtonAction((int)GamePadButton.AuxLeft, new ButtonAction(menuSignals.LeftAuxilliary));
            loadingInput.AddButtonAction((int)GamePadButton.AuxRight, new ButtonAction(menuSignals.RightAuxilliary));
            // Button8 and Button9 get actions with no handlers, so they are mapped in this state
            // but trigger nothing.
            loadingInput.AddButtonAction((int)GamePadButton.Button8, new ButtonAction());
            loadingInput.AddButtonAction((int)GamePadButton.Button9, new ButtonAction());
            loadingInput.AddTwoAxisAction((int)GamePadAxis.Paired1, new TwoAxisAction(menuSignals.MenuSelect));
            loadingInput.AddButtonAction((int)GamePadButton.Examine, new ButtonAction(menuSignals.Examine));
            loadingInput.AddButtonAction((int)GamePadButton.Inventory, new ButtonAction(menuSignals.Inventory));
            loadingInput.AddTwoAxisAction((int)GamePadAxis.Paired2, new TwoAxisAction(menuSignals.AuxilliaryMove));
            loadingInput.AddTwoAxisAction((int)GamePadAxis.Paired0, new TwoAxisAction(menuSignals.Move));

            // start exit
            loadingInput.AddButtonAction((int)GamePadButton.Button7, new ButtonAction { OnDown = () => unpauseSignal.Dispatch() });
            // Every click, down, up, enter and over event without a more specific action is marked
            // handled, so the game does not react to the mouse while paused.
            loadingInput.SetDefaultAction(new PointerAction<PointerEventArgs>
            {
                OnClick = (args) => args.handled = true,
                OnDown = (args) => args.handled = true,
                OnUp = (args) => args.handled = true,
                OnEnter = (args) => args.handled = true,
                OnOver = (args) => args.handled = true,
            });
        }

        PointerInputHandlingState<PointerEventArgs> transitionFromMenu = new PointerInputHandlingState<PointerEventArgs>(LoadGameStates.MAIN_MENU);
        {
            // In MAIN_MENU every listed button and axis is mapped to an empty action except
            // Button7, which shares pauseAction and can still pause.
            transitionFromMenu.AddButtonAction((int)GamePadButton.Action, new ButtonAction());
            transitionFromMenu.AddButtonAction((int)GamePadButton.Inventory, new ButtonAction());
            transitionFromMenu.AddButtonAction((int)GamePadButton.Cancel, new ButtonAction());
            transitionFromMenu.AddButtonAction((int)GamePadButton.Examine, new ButtonAction());
            transitionFromMenu.AddButtonAction((int)GamePadButton.AuxLeft, new ButtonAction());
            transitionFromMenu.AddButtonAction((int)GamePadButton.AuxRight, new ButtonAction());
            transitionFromMenu.AddButtonAction((int)GamePadButton.Button8, new ButtonAction());
            transitionFromMenu.AddButtonAction((int)GamePadButton.Button9, new ButtonAction());
            transitionFromMenu.AddButtonAction((int)GamePadButton.Menu, new ButtonAction());
            transitionFromMenu.AddButtonAction((int)GamePadButton.Button7, pauseAction);
            transitionFromMenu.AddTwoAxisAction((int)GamePadAxis.Paired0, new TwoAxisAction());
            transitionFromMenu.AddTwoAxisAction((int)GamePadAxis.Paired1, new TwoAxisAction());
            transitionFromMenu.AddTwoAxisAction((int)GamePadAxis.Paired2, new TwoAxisAction());
            // pause button
            transitionFromMenu.AddPointerAction(new PointerAction<PauseButtonEventArgs> { OnClick = (args) => { pauseSignal.Dispatch(); args.handled = true; } });
            // let this context do the default mouse behaviour, overriding context below
            transitionFromMenu.SetDefaultAction(new PointerAction<PointerEventArgs>
            {
                OnClick = (args) => args.handled = true,
                OnDown = (args) => args.handled = true,
                OnUp = (args) => args.handled = true,
                OnEnter = (args) => args.handled = true,
                OnLeave = (args) => args.handled = true,
                OnOver = (args) => args.handled = true,
            });
        }

        // While a scene waits for activation, the Action button or any pointer click calls
        // SceneLoader.ConfirmActivation. This state sets no default action, and the click handler
        // does not mark the event handled.
        PointerInputHandlingState<PointerEventArgs> transitionFromRunningInput = new PointerInputHandlingState<PointerEventArgs>(LoadGameStates.TRANSITION_FROM_GAME_IN);
        {
            transitionFromRunningInput.AddButtonAction((int)GamePadButton.Action, new ButtonAction
            {
                OnDown = () => SceneLoader.ConfirmActivation()
            });
            transitionFromRunningInput.AddPointerAction(new PointerAction<PointerEventArgs> { OnClick = (args) => SceneLoader.ConfirmActivation() });
        }

        AddState(unpausedInput);
        AddState(loadingInput);
        AddState(transitionFromMenu);
        AddState(transitionFromRunningInput);

        // The starting state matches _loading being true.
        SetState(LoadGameStates.MAIN_MENU, false);
    }

    void Select()
    {
        
    }

    void ResetInputType(InputType type)
    {
        // Shows the cursor when the input type changes to any non-default value, except in the
        // paused state, where OnPause has already shown it. OnResume also calls this with the
        // current type, so leaving pause re-applies the check.
        if (ActiveState.State != LoadGameStates.TRANSITION_FROM_MENU_IN && type != default(InputType))
         MouseCursorSignals.ShowCurser.Dispatch();
    }

    public void OnPause()
    {
        // Switching to the paused state also swaps the Button7 and pause-button behaviour from
        // pause to unpause.
        SetState(LoadGameStates.TRANSITION_FROM_MENU_IN, false);
        MouseCursorSignals.ShowCurser.Dispatch();
    }

    public void OnResume()
    {
        // Example: OnStart has run, so _loading is false, and a pause then resume returns to
        // RUNNING. Before any start, or after OnStop, the same resume returns to MAIN_MENU.
        if (_loading)
            SetState(LoadGameStates.MAIN_MENU, false);
        else
            SetState(LoadGameStates.RUNNING, false);

        ResetInputType(InputTypeModel.InputType);
    }

    public void OnStart()
    {
        _loading = false;
        SetState(LoadGameStates.RUNNING, false);
    }

    public void OnStop()
    {
        _loading = true;
        SetState(LoadGameStates.MAIN_MENU, false);
    }

    /// <summary>
    /// This only changes state and marks loading. The loader's own activation is confirmed by the
    /// TRANSITION_FROM_GAME_IN actions.
    /// </summary>
    public void ConfirmActivation()
    {
        _loading = true;
        SetState(LoadGameStates.TRANSITION_FROM_GAME_IN, false);
    }

    public override void Update()
    {
        base.Update();
        // Checking the current state makes ConfirmActivation run once per load rather than every
        // frame. Because it sets _loading, a resume during or after the load goes to MAIN_MENU
        // until OnStart runs.
        if (SceneLoader.LoadInProgress() && ActiveState.State != LoadGameStates.TRANSITION_FROM_GAME_IN)
            ConfirmActivation();
    }
}
