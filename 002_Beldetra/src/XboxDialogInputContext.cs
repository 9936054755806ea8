/*
 * An input context with two states. State 0 has no bindings, and state 1 maps buttons and sticks
 * to menu signals while a plugin dialog is open. PluginDialogOpened and PluginDialogClosed switch
 * between the states. They also set timeScale to 0 or 1, but only when the PauseGame and
 * UnpauseGame signals have not left the game marked as paused. Every listener added in
 * ConstructMap is removed again when CalratecContext.Cleanup fires.
 */
using Calratec;
using Calratec.InputManager;
using Calratec.Menu;
using UnityEngine;
using Calratec.Scripts;

public class XboxDialogInputContext : StateDrivenInputContext
{
	[Inject]
	public MenuSignals MenuSignals { get; set; }
	[Inject]
	public GameSignals TheGameSignals { get; set; }
	[Inject]
	public PauseGame PauseGameSignal { get; set; }
	[Inject]
	public UnpauseGame UnpauseGameSignal { get; set; }

	private bool _gamePaused;

	private void CleanupSignals()
	{
		TheGameSignals.PluginDialogOpened.RemoveListener(OnDialogOpened);
		TheGameSignals.PluginDialogClosed.RemoveListener(OnDialogClosed);
		PauseGameSignal.RemoveListener(OnPause);
		UnpauseGameSignal.RemoveListener(OnUnpause);
		// The handler also removes itself from Cleanup, so it runs once per construction.
		CalratecContext.Cleanup.RemoveListener(CleanupSignals);
	}

	protected override void ConstructMap()
	{
		// Current and default priority are both set to 1.
		var topLevelPriority = 1;
		Priority = topLevelPriority;
		DefaultPriority = topLevelPriority;

		TheGameSignals.PluginDialogOpened.AddListener(OnDialogOpened);
		TheGameSignals.PluginDialogClosed.AddListener(OnDialogClosed);
		PauseGameSignal.AddListener(OnPause);
		UnpauseGameSignal.AddListener(OnUnpause);
		CalratecContext.Cleanup.AddListener(CleanupSignals);

		// State 0 gets no actions, so selecting it leaves this context mapping no input.
		InputHandlingState cameraMenuDefault = new InputHandlingState(0);

		InputHandlingState cameraMenu = new InputHandlingState(1);
		ButtonAction confirmAction = new ButtonAction(MenuSignals.Select);
		cameraMenu.AddButtonAction((int)eButton.Face1, confirmAction);
		ButtonAction cancelAction = new ButtonAction(MenuSignals.Cancel);
		cameraMenu.AddButtonAction((int)eButton.Face2, cancelAction);
		ButtonAction auxLeftAction = new ButtonAction(MenuSignals.LeftAuxilliary);
		cameraMenu.AddButtonAction((int)eButton.Switch, auxLeftAction);
		ButtonAction auxRightAction = new ButtonAction(MenuSignals.RightAuxilliary);
		cameraMenu.AddButtonAction((int)eButton.Home, auxRightAction);

		// Stick buttons are bound without a signal, the same way Dash is bound below.
		cameraMenu.AddButtonAction((int)eButton.LeftStickButton, new ButtonAction());
		cameraMenu.AddButtonAction((int)eButton.RightStickButton, new ButtonAction());
		TwoAxisAction cameraSelectAction = new TwoAxisAction(MenuSignals.MenuSelect);
		cameraMenu.AddTwoAxisAction((int)eTwoAxis.MouseScroll, cameraSelectAction);

		cameraMenu.AddButtonAction((int)eButton.Dash, new ButtonAction()); //Disables drop items

		ButtonAction examineAction = new ButtonAction(MenuSignals.Examine);
		cameraMenu.AddButtonAction((int)eButton.Record, examineAction); //Y
		ButtonAction openInventoryAction = new ButtonAction(MenuSignals.Inventory);
		cameraMenu.AddButtonAction((int)eButton.Face3, openInventoryAction); //X
		TwoAxisAction auxCameraAction = new TwoAxisAction(MenuSignals.AuxilliaryMove);
		cameraMenu.AddTwoAxisAction((int)eTwoAxis.RightStick, auxCameraAction);
		TwoAxisAction cameraAction = new TwoAxisAction(MenuSignals.Move);
		cameraMenu.AddTwoAxisAction((int)eTwoAxis.LeftStick, cameraAction);

		AddState(cameraMenuDefault);
		AddState(cameraMenu);
		// The context starts in the default state, with the dialog bindings inactive.
		SetState(0, false);
	}

	private void OnDialogOpened()
	{
		Debug.Log("SET STATE TO DIALOG OPEN");
		SetState(1);
		// If PauseGame marked the game as paused, timeScale is left alone both here and on close.
		// The pause owner keeps control of time.
		if (!_gamePaused)
		{
			// A timeScale of 0 stops deltaTime-driven code. EngagedUserSignOutDialog polls with
			// unscaled time, so it keeps running.
			Time.timeScale = 0;
		}
	}

	private void OnDialogClosed()
	{
		Debug.Log("SET STATE TO DIALOG CLOSED");
		SetState(0);
		if(!_gamePaused)
		{
			Time.timeScale = 1;
		}
	}

	private void OnPause()
	{
		_gamePaused = true;
	}

	private void OnUnpause()
	{
		_gamePaused = false;
	}

	public override void Update()
	{
		base.Update();
	}
}
