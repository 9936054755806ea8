/*
 * Input context that routes pause, action and move inputs to PauseSignals through two input
 * states. ConstructMap registers a gameplay state holding all three bindings and a paused state
 * holding only the pause binding, and it starts in the paused state. The game's PauseGame and
 * UnpauseGame signals then switch between the two.
 */
namespace Beldetra.InteractionWheel
{
	using Calratec;
	using Calratec.InputManager;
	using InputTest;

	public class InteractionWheelInputMap : StateDrivenInputContext
	{
		[Inject]
		public PauseSignals pauseSignals { get; set; }

		[Inject]
		public GameSignals gameSignals { get; set; }

		/// <summary>
		/// Runs after injection, so gameSignals is available for adding the listeners.
		/// </summary>
		[PostConstruct]
		public void OnRegister()
		{
			gameSignals.PauseGame.AddListener(OnGamePaused);
			gameSignals.UnpauseGame.AddListener(OnGameUnpaused);
		}

		protected override void ConstructMap()
		{
			Priority = 8;

			InputHandlingState gameplayState = new InputHandlingState((int)GamepadState.Gameplay);

			ButtonAction pauseAction = new ButtonAction();
			pauseAction.OnDown += pauseSignals.Pause.Dispatch;
			gameplayState.AddButtonAction((int)InputAction.Pause, pauseAction);
			
			ButtonAction helpAction = new ButtonAction();
			helpAction.OnDown += Select;
			gameplayState.AddButtonAction((int)InputAction.Action, helpAction);
			TwoAxisAction moveAction = new TwoAxisAction(1f);
			moveAction.OnStay += Move;
			gameplayState.AddTwoAxisAction((int)InputAction.Move, moveAction);

			InputHandlingState pausedState = new InputHandlingState((int)GamepadState.Paused);
			ButtonAction pause2Action = new ButtonAction();
			pause2Action.OnDown += Pause;
			pausedState.AddButtonAction((int)InputAction.Pause, pause2Action);

			AddState(gameplayState);
			AddState(pausedState);

			// Until PauseGame fires, only the pause button is handled.
			SetState((int)GamepadState.Paused);
		}

		private void Pause()
		{
			pauseSignals.Pause.Dispatch();
		}

		private void Unpause()
		{
			pauseSignals.Pause.Dispatch();
		}

		/// <summary>
		/// PauseGame selects the state keyed Gameplay, which enables Select and Move.
		/// </summary>
		private void OnGamePaused()
		{
			SetState((int)GamepadState.Gameplay);
		}

		private void OnGameUnpaused()
		{
			SetState((int)GamepadState.Paused);
		}

		private void Select()
		{
			pauseSignals.Select.Dispatch();
		}

		private void Move(ITwoAxisControl value)
		{
			pauseSignals.Move.Dispatch(value);
		}

		public override void Update()
		{
			base.Update();
		}
	}
}
