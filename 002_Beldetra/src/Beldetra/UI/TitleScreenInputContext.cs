/*
 * Builds the title screen's input map: a single handling state keyed by the menu-input mode. Its
 * buttons and two-axis inputs forward to menu signals, and one button requests a user profile
 * change. ConstructMap sets the priority and registers the state with AddState before calling
 * SetState with that mode's id.
 */
using UnityEngine;
using Calratec.InputManager;
using Calratec.Menu;

namespace Beldetra.UI
{
	public class TitleScreenInputContext : StateDrivenInputContext 
	{
		[Inject]
		public MenuSignals menuSignals { get; set; }

		[Inject]
		public Calratec.GameSignals GameSignals { get; set; }

		protected override void ConstructMap ()
		{
			// Current and default priority get the same value, 2, so the context starts at its
			// default level.
			int priority = 2;
			Priority = priority; 
			DefaultPriority = priority;
			
			//"MenuInput" Map - used in the main menu where menu input can be cancelled
			
			InputHandlingState state0 = new InputHandlingState((int)MenuModes.MenuInput);
			
			var submitAction = new ButtonAction();
			
			state0.AddButtonAction((int)Input.Buttons.Switch, submitAction);
			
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
			// Fires on button release, not press, and reads the injected GameSignals only when the
			// lambda runs.
			changeProfileAction.OnUp = ()=>
			{
				GameSignals.ChangeUserProfile.Dispatch();
			};
			state0.AddButtonAction((int)Input.Buttons.Shoot, changeProfileAction);
			
			var auxilliaryMenuSelect = new TwoAxisAction(menuSignals.AuxilliaryMove);		
			// The camera axis pair is reused here to drive the menu's auxiliary move.
			state0.AddTwoAxisAction((int)Input.TwoAxis.Camera, auxilliaryMenuSelect);
			
			var moveMenuSelect = new TwoAxisAction(menuSignals.Move);		
			state0.AddTwoAxisAction((int)Input.TwoAxis.Move, moveMenuSelect);
			
			AddState(state0);
			
			SetState((int)MenuModes.MenuInput, false); // inactive state to begin with
		}
	}
}
