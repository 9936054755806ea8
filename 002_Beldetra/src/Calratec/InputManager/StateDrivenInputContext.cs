/*
 * Holds numbered states and hands every update and input call to the one that is active. The first
 * state added becomes active and sets the context priority. SetState switches the active state,
 * carries the old state's button actions across and works out the priority again. A state must be
 * added before SetState, Update or HandleInput is called, because ActiveState starts as null.
 */
using System.Collections.Generic;

namespace Calratec.InputManager
{
	public class StateDrivenInputContext : BaseInputContext
	{
		
		protected readonly Dictionary<int, InputHandlingState> StatesDict = new Dictionary<int, InputHandlingState>();
		
		protected InputHandlingState ActiveState;
		
		public StateDrivenInputContext() : base()
		{
			
		}

		public void AddState(InputHandlingState state)
		{
			// Dictionary.Add throws if a state id is added twice.
			StatesDict.Add(state.State, state);
			if (ActiveState == null)
			{
				ActiveState = state;
				resolvePriority();
			}
		}

		void resolvePriority()
		{
			if (ActiveState.HasPriority)
			{
				Priority = ActiveState.Priority;
			}
			else
			{
				Priority = DefaultPriority;
			}
		}

		public void SetState(int stateId, bool instantSort = false)
		{
			if (ActiveState.State != stateId)
			{
				// Propagation runs before ActiveState changes so the old state can be read and
				// then reset. OnStateChange runs before resolvePriority, so an override sees the
				// new state but still the previous Priority.
				PropagateButtonActions(ActiveState.State, stateId);
				ActiveState = GetState(stateId);
				OnStateChange();
				resolvePriority();
				if (instantSort)
				{
					// Makes the context manager sort again right away, so the new priority takes
					// effect at once.
					contextManager.DoSort();
				}
			}
		}

		protected virtual void OnStateChange()
		{
			
		}
		
		private void PropagateButtonActions(int oldStateId, int newStateId)
		{
			var oldState = GetState(oldStateId);
			var newState = GetState(newStateId);
			
			foreach (var key in oldState.InputMap.ButtonActions.Keys)
			{
				newState.PropagateButtonAction(key, oldState.InputMap.ButtonActions[key]);
			}
			oldState.Reset();
		}

		/// <summary>
		/// An id that was never registered gets a new state with no priority, and that state is not
		/// stored.
		/// </summary>
		public InputHandlingState GetState(int id)
		{
			InputHandlingState state;
			if (StatesDict.TryGetValue(id, out state))
			{
				return state;
			}
			
			return new InputHandlingState(id);
		}
		
		public InputHandlingState GetActiveState()
		{
			return ActiveState;
		}

		public override void Update()
		{
			ActiveState.Update();
		}

		public override void LateUpdate()
		{
			ActiveState.LateUpdate();
		}

		public override bool HandleInput(int id, IControl button)
		{
			return ActiveState.HandleInput(id, button);
		}

		public override bool HandleInput(int id, ITwoAxisControl twoAxis)
		{
			return ActiveState.HandleInput(id, twoAxis);
		}

	}
}
