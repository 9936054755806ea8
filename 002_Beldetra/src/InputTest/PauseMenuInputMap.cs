/*
 * Switches the pause menu's input between two states. While Unpaused, only the Pause button is
 * handled. While Paused, the Pause button, Select and Move are handled and forwarded to
 * PauseSignals. Both button handlers dispatch the same Pause signal, and the state changes only
 * when GameSignals reports the game paused or unpaused.
 */
using Calratec;
using Calratec.InputManager;
using Beldetra.Refactored;
using Calratec.InputTest;
using Beldetra.InteractionWheel;

namespace InputTest
{
	public class PauseMenuInputMap : StateDrivenInputContext {
		public PauseMenuInputMap () {}

		[Inject] public PauseSignals pauseSignals { get; set; }
		[Inject] public GameSignals gameSignals { get; set; }

		/// <summary>
		/// Runs after injection, so gameSignals is already set when the listeners are added.
		/// </summary>
		[PostConstruct]
		public void OnRegister() {
			gameSignals.PauseGame.AddListener(OnGamePaused);
			gameSignals.UnpauseGame.AddListener(OnGameUnpaused);
		}

		protected override void ConstructMap () {
			Priority = 0;

			var menu = new InputHandlingState(PauseMenuState.Paused);
			var unpause = new ButtonAction();
			unpause.OnDown += Unpause;
			menu.AddButtonAction(GameInputAction.Pause, unpause);

			var select = new ButtonAction();
			select.OnDown += Select;
			menu.AddButtonAction(GameInputAction.Select, select);

			var move = new TwoAxisAction(1f);
			move.OnStay += Move;
			menu.AddTwoAxisAction(GameInputAction.Move, move);

			var unpaused = new InputHandlingState(PauseMenuState.Unpaused);
			var pause = new ButtonAction();
			pause.OnDown += Pause;
			unpaused.AddButtonAction(GameInputAction.Pause, pause);

			AddState(menu);
			AddState(unpaused);

			// Starts in Unpaused, where only the Pause button is handled.
			SetState(PauseMenuState.Unpaused);
		}

		void Pause () {
			pauseSignals.Pause.Dispatch();
		}

		/// <summary>
		/// Uses the same signal as Pause, and the view's own paused flag decides which way it
		/// toggles.
		/// </summary>
		void Unpause () {
			pauseSignals.Pause.Dispatch();
		}

		void OnGamePaused () {
			SetState(PauseMenuState.Paused);
		}

		void OnGameUnpaused () {
			SetState(PauseMenuState.Unpaused);
		}

		void Select () {
			pauseSignals.Select.Dispatch();
		}

		void Move (Calratec.InputManager.ITwoAxisControl value) {
			pauseSignals.Move.Dispatch(value);
		}
	}


}
