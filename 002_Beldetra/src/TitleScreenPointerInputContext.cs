/*
 * Pointer variant of the title-screen input map: one handling state for the menu-input mode
 * forwards buttons and two-axis inputs to menu signals. The Switch button sends GoBack and the
 * Shoot button requests a profile change, both on release. The state is added with AddState before
 * SetState selects its mode.
 */
using Calratec;
using Calratec.InputManager;
using Calratec.Menu;
using Beldetra;
using Beldetra.UI;

public class TitleScreenPointerInputContext : StateDrivenPointerInputContext<PointerEventArgs>
{
	[Inject]
	public MenuSignals menuSignals { get; set; }

	[Inject]
	public GameSignals GameSignals { get; set; }

	protected override void ConstructMap ()
	{
		// Current and default priority get the same value, 2, which matches the non-pointer
		// title-screen context.
		int priority = 2;
		Priority = priority;
		DefaultPriority = priority;

		var state0 = new PointerInputHandlingState<PointerEventArgs>((int)MenuModes.MenuInput);

		var backAction = new ButtonAction();
		// Runs on release, sending the same GoBack signal that menu items listen to when leaving a
		// submenu.
		backAction.OnUp = ()=>
		{
			menuSignals.GoBack.Dispatch();
		};
		state0.AddButtonAction((int)Input.Buttons.Switch, backAction);

		var selectAction = new ButtonAction(menuSignals.Select);
		state0.AddButtonAction((int)Input.Buttons.Submit, selectAction);

		var cancelAction = new ButtonAction(menuSignals.Cancel);
		state0.AddButtonAction((int)Input.Buttons.Cancel, cancelAction);

		var LeftAuxAction = new ButtonAction(menuSignals.LeftAuxilliary);
		state0.AddButtonAction((int)Input.Buttons.PreviousTab, LeftAuxAction);

		var RightAuxAction = new ButtonAction(menuSignals.RightAuxilliary);
		state0.AddButtonAction((int)Input.Buttons.NextTab, RightAuxAction);

		var menuSelect = new TwoAxisAction(menuSignals.MenuSelect);
		state0.AddTwoAxisAction((int)Input.TwoAxis.MenuMove, menuSelect);

		var examineAction = new ButtonAction(menuSignals.Examine);
		state0.AddButtonAction((int)Input.Buttons.Examine, examineAction);

		var changeProfileAction = new ButtonAction();
		changeProfileAction.OnUp = ()=>
		{
			GameSignals.ChangeUserProfile.Dispatch();
		};
		state0.AddButtonAction((int)Input.Buttons.Shoot, changeProfileAction);

		var auxilliaryMenuSelect = new TwoAxisAction(menuSignals.AuxilliaryMove);
		// The camera axis pair drives the auxiliary menu move.
		state0.AddTwoAxisAction((int)Input.TwoAxis.Camera, auxilliaryMenuSelect);

		var moveMenuSelect = new TwoAxisAction(menuSignals.Move);
		state0.AddTwoAxisAction((int)Input.TwoAxis.Move, moveMenuSelect);

		AddState(state0);

		SetState((int)MenuModes.MenuInput, false); // inactive state to begin with
	}
}
