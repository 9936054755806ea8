/*
 * Routes controller input for the pause menu through four states at priority 2. GameLoaded is the
 * starting state: most inputs are mapped to empty actions and Start pauses. PauseLock maps only
 * Start, which pauses. OFF maps menu navigation to menuSignals and uses Start to unpause. LoadLock
 * maps only A, which confirms scene activation. The pause, unpause, StartGame and StopGame signals
 * drive the changes between states, and the _loading flag decides where a resume leads. Update
 * moves to LoadLock whenever the scene loader reports a load in progress.
 */
using UnityEngine;
using Calratec;
using Calratec.InputManager;
using Calratec.Menu;
using Calratec.Scripts;

namespace Beldetra.UI
{
	public class PauseMenuInputContext : StateDrivenInputContext
	{
		[Inject]
		public MenuSignals menuSignals { get; set; }

		[Inject]
		public PauseGame pauseSignal { get; set; }

		[Inject]
		public UnpauseGame unpauseSignal { get; set; }

		[Inject]
		public GameSignals TheGameSignals { get; set; }

		[Inject]
		public global::Calratec.Audio.AudioSignals TheAuidoSignals { get; set; }

		[Inject]
		public ISceneLoader SceneLoader { get; set; }

		/// <summary>
		/// The flag starts true, matching the GameLoaded starting state. OnStart clears it, and
		/// OnStop and ConfirmActivation set it again.
		/// </summary>
		private bool _loading = true;

		public PauseMenuInputContext() : base()
		{
		}

		private void CleanupSignals()
		{
			// Every listener added in ConstructMap is removed here, including this method's own
			// Cleanup subscription, so it runs once for each ConstructMap.
			pauseSignal.RemoveListener(OnPause);
			unpauseSignal.RemoveListener(OnResume);
			TheGameSignals.StartGame.RemoveListener(OnStart);
			TheGameSignals.StopGame.RemoveListener(OnStop);
			// The pauseSignal.Dispatch method group compares equal to the one added in
			// ConstructMap, because delegates match on target and method, so this removes the
			// forwarding.
			TheGameSignals.GlobalPauseGame.RemoveListener(pauseSignal.Dispatch);
			CalratecContext.Cleanup.RemoveListener(CleanupSignals);
		}

		protected override void ConstructMap()
		{
			int state = 2;
			Priority = state;
			DefaultPriority = state;

			pauseSignal.AddListener(OnPause);
			unpauseSignal.AddListener(OnResume);
			TheGameSignals.StartGame.AddListener(OnStart);
			TheGameSignals.StopGame.AddListener(OnStop);
			// A global pause is forwarded through pauseSignal, so it reaches OnPause the same way
			// as the Start button.
			TheGameSignals.GlobalPauseGame.AddListener(pauseSignal.Dispatch);
			CalratecContext.Cleanup.AddListener(CleanupSignals);

			InputHandlingState PauseLockedState = new InputHandlingState(PauseMenuInputStates.PauseLock);

			// This one action object is shared by PauseLockedState and LoadedState for their Start
			// button.
			ButtonAction pauseInput = new ButtonAction { OnDown = delegate () { pauseSignal.Dispatch(); } };
			PauseLockedState.AddButtonAction((int)frameworkActions.Start, pauseInput);

			//Play Game State
			InputHandlingState PlayGameState = new InputHandlingState(PauseMenuInputStates.OFF);
			ButtonAction outputToUnpauseGame = new ButtonAction { OnDown = delegate () { unpauseSignal.Dispatch(); } };
			PlayGameState.AddButtonAction((int)frameworkActions.Start, outputToUnpauseGame);

			ButtonAction selectAction = new ButtonAction(menuSignals.Select);
			PlayGameState.AddButtonAction((int)frameworkActions.A, selectAction);
			selectAction.OnDown += Select;
			PlayGameState.AddButtonAction((int)frameworkActions.B, new ButtonAction(menuSignals.Cancel));
			PlayGameState.AddButtonAction((int)frameworkActions.LeftBumper, new ButtonAction(menuSignals.LeftAuxilliary));
			PlayGameState.AddButtonAction((int)frameworkActions.RightBumper, new ButtonAction(menuSignals.RightAuxilliary));
			PlayGameState.AddButtonAction((int)frameworkActions.Next, new ButtonAction());
			PlayGameState.AddButtonAction((int)frameworkActions.Previous, new ButtonAction());

			PlayGameState.AddTwoAxisAction((int)frameworkAxes.left_stick, new TwoAxisAction(menuSignals.MenuSelect));
			PlayGameState.AddButtonAction((int)frameworkActions.Y, new ButtonAction(menuSignals.Examine));
			PlayGameState.AddButtonAction((int)frameworkActions.X, new ButtonAction(menuSignals.Inventory));
			PlayGameState.AddTwoAxisAction((int)frameworkAxes.right_stick, new TwoAxisAction(menuSignals.AuxilliaryMove));
			PlayGameState.AddTwoAxisAction((int)frameworkAxes.d_pad, new TwoAxisAction(menuSignals.Move));

			// Loaded state
			InputHandlingState LoadedState = new InputHandlingState(PauseMenuInputStates.GameLoaded);
			LoadedState.AddButtonAction((int)frameworkActions.A, new ButtonAction());
			//disabled input
			LoadedState.AddButtonAction((int)frameworkActions.X, new ButtonAction());
			LoadedState.AddButtonAction((int)frameworkActions.B, new ButtonAction());
			LoadedState.AddButtonAction((int)frameworkActions.Y, new ButtonAction());
			LoadedState.AddButtonAction((int)frameworkActions.LeftBumper, new ButtonAction());
			LoadedState.AddButtonAction((int)frameworkActions.RightBumper, new ButtonAction());
			LoadedState.AddButtonAction((int)frameworkActions.Next, new ButtonAction());
			LoadedState.AddButtonAction((int)frameworkActions.Previous, new ButtonAction());
			LoadedState.AddButtonAction((int)frameworkActions.Back, new ButtonAction());
			LoadedState.AddButtonAction((int)frameworkActions.Start, pauseInput);

			//input currently unavailible
			LoadedState.AddTwoAxisAction((int)frameworkAxes.d_pad, new TwoAxisAction());
			LoadedState.AddTwoAxisAction((int)frameworkAxes.left_stick, new TwoAxisAction());
			LoadedState.AddTwoAxisAction((int)frameworkAxes.right_stick, new TwoAxisAction());

			// Pause Load state
			InputHandlingState LoadingState = new InputHandlingState(PauseMenuInputStates.LoadLock);
			// LoadLock maps only A, so Start cannot open the pause menu while a scene is waiting
			// to be activated.
			LoadingState.AddButtonAction((int)frameworkActions.A, new ButtonAction
			{
				OnDown = delegate ()
				{
					SceneLoader.ConfirmActivation();
				}
			});

			AddState(PauseLockedState);
			AddState(PlayGameState);
			AddState(LoadedState);
			AddState(LoadingState);

			SetState(PauseMenuInputStates.GameLoaded);
		}

		private void Select()
		{
		}

		public void OnPause()
		{
			SetState(PauseMenuInputStates.OFF);
			// Setting timeScale to 0 stops scaled time until OnResume sets it back to 1.
			Time.timeScale = 0;
			// Music is paused and unpaused only while _loading is true, which is the state after
			// StopGame or a load.
			if (_loading)
			{
				TheAuidoSignals.PauseMusic.Dispatch();
			}
		}

		public void OnResume()
		{
			Time.timeScale = 1;
			if (_loading)
			{
				TheAuidoSignals.UnpauseMusic.Dispatch();
				// The resume target depends on _loading. If it is true, the context returns to
				// GameLoaded. After StartGame it is false, so the context returns to PauseLock.
				SetState(PauseMenuInputStates.GameLoaded);
			}
			else
			{
				SetState(PauseMenuInputStates.PauseLock);
			}
		}

		public void OnStart()
		{
			_loading = false;
			SetState(PauseMenuInputStates.PauseLock);
		}

		public void OnStop()
		{
			_loading = true;
			SetState(PauseMenuInputStates.GameLoaded);
		}

		public void ConfirmActivation()
		{
			_loading = true;
			SetState(PauseMenuInputStates.LoadLock);
		}

		public override void Update()
		{
			base.Update();
			// Because of the state check, ConfirmActivation runs once when a load begins, not on
			// every frame of the load.
			if (SceneLoader.LoadInProgress() && ActiveState.State != PauseMenuInputStates.LoadLock)
			{
				ConfirmActivation();
			}
		}
	}
}
