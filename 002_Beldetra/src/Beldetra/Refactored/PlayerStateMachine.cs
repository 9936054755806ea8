/*
 * Player state machine driven by PlayerSignals. A SetState dispatch saves a level-state number,
 * picks the item-collector group and records the new NextState; the injected update signals then
 * run the base machine for NextState. Entering, staying in or leaving any resting state also fires
 * the shared Resting state's signals. RestingState remembers the last resting state chosen, so
 * ReturnToRestingState can go back to it.
 */
namespace Beldetra.Refactored
{
	using System;
	using System.Linq;
	using Calratec;
	using Calratec.InputManager;
	using Calratec.InputManager.Model;
	using Calratec.Signals;
	using strange.extensions.signal.impl;

	public class PlayerStateMachine : SignalStateMachine
	{
		/// <summary>
		/// The four states that count as resting. SetState only ever assigns RestingState from this
		/// set.
		/// </summary>
		public static PlayerState[] ValidRestingStates =
		{
			PlayerState.Normal,
			PlayerState.Cockpit,
			PlayerState.Fridge,
			PlayerState.SofaSitting
		};

		private readonly PlayerStateSignals _stateSignals;

		public PlayerState NextState;

		public PlayerState RestingState;

		private SignalHandler theSignalHandler;

		[Construct]
		public PlayerStateMachine(PlayerStateSignals signals)
			: base(signals.StateList, signals.Normal)
		{
			this._stateSignals = signals;
		}

		[Inject]
		public GameSession Session { get; set; }

		[Inject]
		public PlayerSignals ThePlayerSignals { get; set; }

		[Inject]
		public IItemCollectorGroupManager TheItemCollectorGroupManager { get; set; }

		[Inject]
		public UpdateInputs UpdateSignal { get; set; }

		[Inject]
		public LateUpdateInputs LateUpdateSignal { get; set; }

		[Inject]
		public IInputTypeModel InputTypeModel { get; set; }

		/// <summary>
		/// Only four states change the save's PlayerLevelState: Cockpit writes 3, Normal 0,
		/// SofaSitting 4 and Treadmill 5. Any other state leaves the saved value as it was.
		/// </summary>
		private void SetPlayerLevelState(PlayerState playerState)
		{
			PlayerSave playerSave = this.Session.TheFile.NowLevel.Player;
			if (playerState == PlayerState.Cockpit)
			{
				playerSave.PlayerLevelState = 3;
			}
			else if (playerState == PlayerState.Normal)
			{
				playerSave.PlayerLevelState = 0;
			}
			else if (playerState == PlayerState.SofaSitting)
			{
				playerSave.PlayerLevelState = 4;
			}
			else if (playerState == PlayerState.Treadmill)
			{
				playerSave.PlayerLevelState = 5;
			}
		}

		[PostConstruct]
		public void OnConstruct()
		{
			theSignalHandler = new SignalHandler();
			// Rest when switching states
			foreach (var item in _stateSignals.StateList)
			{
				// Casts each state's name hash to PlayerState and checks it against the resting
				// list. Matching states forward all three of their events to
				// _stateSignals.Resting.
				if (ValidRestingStates.ToList().Contains((PlayerState)item.GetNameHash()))
				{
					theSignalHandler.AddActionToSignal(() => { _stateSignals.Resting.OnEnter.Dispatch(); }, item.OnEnter);
					theSignalHandler.AddActionToSignal(() => { _stateSignals.Resting.OnExit.Dispatch(); }, item.OnExit);
					theSignalHandler.AddActionToSignal(() => { _stateSignals.Resting.OnStay.Dispatch(); }, item.OnStay);
				}
			}

			theSignalHandler.AddActionToSignal(this.OnUpdate, UpdateSignal);
			theSignalHandler.AddActionToSignal(this.OnLateUpdate, LateUpdateSignal);
			theSignalHandler.AddActionToSignal<PlayerState>(this.SetPlayerLevelState, this.ThePlayerSignals.SetLevelState);
			// Example: SetState(Cockpit) first re-dispatches SetLevelState, which saves 3. It then
			// sets the Cockpit item group and finally records Cockpit as both NextState and
			// RestingState. States not listed here, such as Map, keep the current item group.
			theSignalHandler.AddActionToSignal<PlayerState>(
				playerState =>
					{
						PlayerSave playerSave = this.Session.TheFile.NowLevel.Player;
						ThePlayerSignals.SetLevelState.Dispatch(playerState);
						if (playerState == PlayerState.Cockpit)
						{
							this.TheItemCollectorGroupManager.TheItemGroup = InteractiveItem.ItemGroup.Cockpit;
						}
						else if (playerState == PlayerState.Normal)
						{
							this.TheItemCollectorGroupManager.TheItemGroup = InteractiveItem.ItemGroup.Default;
						}
						else if (playerState == PlayerState.SofaSitting)
						{
							this.TheItemCollectorGroupManager.TheItemGroup = InteractiveItem.ItemGroup.None;
						}
						else if (playerState == PlayerState.Treadmill)
						{
							this.TheItemCollectorGroupManager.TheItemGroup = InteractiveItem.ItemGroup.Treadmill;
						}
						else if (playerState == PlayerState.ClawMachine)
						{
							this.TheItemCollectorGroupManager.TheItemGroup = InteractiveItem.ItemGroup.None;
						}
						else if (playerState == PlayerState.TubemanCam)
						{
							this.TheItemCollectorGroupManager.TheItemGroup = InteractiveItem.ItemGroup.None;
						}
						else if (playerState == PlayerState.Fridge)
						{
							this.TheItemCollectorGroupManager.TheItemGroup = InteractiveItem.ItemGroup.Fridge;
						}
						else if (playerState == PlayerState.Bicycle)
						{
							this.TheItemCollectorGroupManager.TheItemGroup = InteractiveItem.ItemGroup.None;
						}

						this.SetState(playerState);
					}, this.ThePlayerSignals.SetState);

			theSignalHandler.AddActionToSignal(this.ReturnToResting, this.ThePlayerSignals.ReturnToRestingState);
			// Lets other code read the requested state through PlayerSignals without holding a
			// reference to this machine.
			this.ThePlayerSignals.GetState = () => this.NextState;
			theSignalHandler.AddActionToSignal<InputType>(this.InputTypeChanged, InputTypeModel.OnInputTypeChanged);
		}

		private bool isRestingState(PlayerState state)
		{
			return ValidRestingStates.Contains(state);
		}

		private void InputTypeChanged(InputType newInputType)
		{
			switch (newInputType)
			{
				case InputType.KeyboardAndMouse:
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Goes through the SetState signal rather than calling SetState directly, so the level
		/// save and the item group are updated too.
		/// </summary>
		private void ReturnToResting()
		{
			this.ThePlayerSignals.SetState.Dispatch(this.RestingState);
		}

		private void SetState(PlayerState newState)
		{
			// A repeat of the current NextState does nothing. A non-resting state leaves
			// RestingState as it was, so Cockpit followed by Map still returns to Cockpit.
			if (this.NextState != newState)
			{
				if (ValidRestingStates.Contains(newState))
				{
					this.RestingState = newState;
				}

				this.NextState = newState;
			}
		}

		private void OnUpdate()
		{
			// Each update runs the base machine with NextState's numeric value, so a state change
			// takes effect on the next update signal.
			this.Update((int)this.NextState);
		}

		private void OnLateUpdate()
		{
			this.LateUpdate((int)this.NextState);
		}
	}
}
