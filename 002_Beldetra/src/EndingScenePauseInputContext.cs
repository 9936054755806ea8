/*
 * Input context that handles pausing. In Normal, the Pause button dispatches PauseGame. The
 * PauseGame and UnpauseGame listeners move this context between Normal and Paused and set
 * Time.timeScale to 0 or 1. In Paused, the pause-screen controls forward to MenuSignals, and Pause
 * dispatches UnpauseGame. The listeners are added while the map is built and removed through
 * CalratecContext.Cleanup.
 */
using Calratec;
using Calratec.InputManager;
using strange.extensions.injector.impl;
using Assets.Beldetra.IoC;
using Assets.Beldetra.IoC.VR;
using UnityEngine;
using Calratec.Menu;
using strange.extensions.signal.impl;
using Calratec.Scripts;

using Calratec.Audio;


public class EndingScenePauseInputContext : StateDrivenInputContext {
	public EndingScenePauseInputContext()
	: base() {
	}
	
	[Inject]
	public MenuSignals menuSignals { get; set; }
	[Inject]
	public PauseGame pauseSignal { get; set; }
	[Inject]
	public UnpauseGame unpauseSignal { get; set; }
	[Inject]
	public GameSignals TheGameSignals { get; set; }
	[Inject]
	public AudioSignals TheAuidoSignals { get; set; }


	public enum EndingScenePauseStates {
		Normal,
		Paused,
		Credits
	}
	
	private void CleanupSignals() {
		pauseSignal.RemoveListener(OnPause);
		unpauseSignal.RemoveListener(OnResume);
		// The handler removes itself from Cleanup as well, so the detach runs once.
		CalratecContext.Cleanup.RemoveListener(CleanupSignals);
	}
	
	protected override void ConstructMap() {
		int p = 2;
		Priority = p;
		DefaultPriority = p;

		// The context listens to the signals, not just its own button, so a pause or unpause
		// dispatched from anywhere switches its state too.
		pauseSignal.AddListener(OnPause);
		unpauseSignal.AddListener(OnResume);
		CalratecContext.Cleanup.AddListener(CleanupSignals);

		InputHandlingState normalState = new InputHandlingState((int)EndingScenePauseStates.Normal);
		ButtonAction pauseAction = new ButtonAction();
		// The button only dispatches the signal. The state change and the time freeze happen in
		// OnPause, which is reached through the listener added above.
		pauseAction.OnDown = () => pauseSignal.Dispatch();
		normalState.AddButtonAction((int)VRDownActions.Pause, pauseAction);

		InputHandlingState pausedState = new InputHandlingState((int)EndingScenePauseStates.Paused);
		ButtonAction unpauseAction = new ButtonAction();
		unpauseAction.OnDown = () => unpauseSignal.Dispatch();
		pausedState.AddButtonAction((int)VRDownActions.Pause, unpauseAction);
		// These ButtonActions are built from MenuSignals, so in Paused, menu input goes to the
		// menu and not to EndingSceneSignals.
		ButtonAction selectAction = new ButtonAction(menuSignals.Select);
		pausedState.AddButtonAction((int)pauseScreenControls.Select, selectAction);
		selectAction.OnDown += Select;
		ButtonAction cancelAction = new ButtonAction(menuSignals.Cancel);
		pausedState.AddButtonAction((int)pauseScreenControls.Cancel, cancelAction);
		ButtonAction leftAuxAction = new ButtonAction(menuSignals.LeftAuxilliary);
		pausedState.AddButtonAction((int)pauseScreenControls.LeftAux, leftAuxAction);
		ButtonAction rightAuxAction = new ButtonAction(menuSignals.RightAuxilliary);
		pausedState.AddButtonAction((int)pauseScreenControls.RightAux, rightAuxAction);
		pausedState.AddButtonAction((int)pauseScreenControls.PreviousPane, new ButtonAction());
		pausedState.AddButtonAction((int)pauseScreenControls.NextPane, new ButtonAction());

		TwoAxisAction selectVisualThingAction = new TwoAxisAction(menuSignals.MenuSelect);
		pausedState.AddTwoAxisAction((int)pauseScreenControls.SelectVisualThing, selectVisualThingAction);
		ButtonAction examineAction = new ButtonAction(menuSignals.Examine);
		pausedState.AddButtonAction((int)pauseScreenControls.Examine, examineAction);
		ButtonAction inventoryAction = new ButtonAction(menuSignals.Inventory);
		pausedState.AddButtonAction((int)pauseScreenControls.Inventory, inventoryAction);

		TwoAxisAction shiftAction = new TwoAxisAction(menuSignals.AuxilliaryMove);
		pausedState.AddTwoAxisAction((int)pauseScreenControls.Shift, shiftAction);

		TwoAxisAction navigateAction = new TwoAxisAction(menuSignals.Move);
		pausedState.AddTwoAxisAction((int)pauseScreenControls.Navigate, navigateAction);

		AddState(normalState);
		AddState(pausedState);
		
		// Starting in Normal means only the Pause button is handled here until OnPause runs.
		SetState((int)EndingScenePauseStates.Normal, false);
	}

	void Select() {
	}
	
	public void OnPause() {
		// The state switches before time freezes. OnResume does the reverse order, restoring
		// timeScale first.
		SetState((int)EndingScenePauseStates.Paused, false);

		Time.timeScale = 0f;
	}
	
	public void OnResume() {
		// A timeScale of 1 restores normal scaled time after the 0 set in OnPause.
		Time.timeScale = 1f;
		SetState((int)EndingScenePauseStates.Normal, false);
	}
}
