/*
 * Pointer version of StateDrivenInputContext. It keeps numbered pointer states and makes the first
 * one added active. Updates, button, two-axis and all seven pointer events are forwarded to the
 * active state, and its result is returned. SetState switches in the same way but has no
 * OnStateChange hook. A state must be added before any forwarding call, because ActiveState starts
 * as null.
 */
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace Calratec.InputManager
{
	public class StateDrivenPointerInputContext<T> : BasePointerInputContext<T> where T : PointerEventArgs
	{

		protected readonly Dictionary<int, PointerInputHandlingState<T>> StatesDict = new Dictionary<int, PointerInputHandlingState<T>>();

		protected PointerInputHandlingState<T> ActiveState;
		
		public StateDrivenPointerInputContext() : base()
		{
			
		}

		public void AddState(PointerInputHandlingState<T> state)
		{
			// Duplicate ids throw. Only the first state added becomes active without a SetState
			// call.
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
				// Only the button action dictionary is copied over. Pointer actions are not
				// copied, and the old state's Reset does not clear them either.
				PropagateButtonActions(ActiveState.State, stateId);
				ActiveState = GetState(stateId);
				resolvePriority();
				if (instantSort)
				{
					// Makes the manager sort again right away, so the new priority applies now.
					contextManager.DoSort();
				}
			}
		}
		
		private void PropagateButtonActions(int oldStateId, int newStateId)
		{
			var oldState = GetState(oldStateId);
			var newState = GetState(newStateId);
			
			foreach (var key in oldState.ButtonInputMap.ButtonActions.Keys)
			{
				newState.PropagateButtonAction(key, oldState.ButtonInputMap.ButtonActions[key]);
			}
			oldState.Reset();
		}

		/// <summary>
		/// An unknown id returns a fresh, unstored state with no priority. Switching to an id never
		/// passed to AddState therefore leaves an empty state active.
		/// </summary>
		public PointerInputHandlingState<T> GetState(int id)
		{
			PointerInputHandlingState<T> state;
			if (StatesDict.TryGetValue(id, out state))
			{
				return state;
			}
			
			return new PointerInputHandlingState<T>(id);
		}
		
		public PointerInputHandlingState<T> GetActiveState()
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

		/// <summary>
		/// Each pointer handler returns the active state's bool unchanged.
		/// </summary>
		public override bool HandlePointerClick(T pointerData)
		{
			return ActiveState.HandlePointerClick(pointerData);
		}

		public override bool HandlePointerDown(T pointerData)
		{
			return ActiveState.HandlePointerDown(pointerData);
		}

		public override bool HandlePointerUp(T pointerData)
		{
			return ActiveState.HandlePointerUp(pointerData);
		}

		public override bool HandlePointerEnter(T pointerData)
		{
			return ActiveState.HandlePointerEnter(pointerData);
		}

		public override bool HandlePointerLeave(T pointerData)
		{
			return ActiveState.HandlePointerLeave(pointerData);
		}

		public override bool HandlePointerOver(T pointerData)
		{
			return ActiveState.HandlePointerOver(pointerData);
		}

		public override bool HandlePointerMove(T pointerData)
		{
			return ActiveState.HandlePointerMove(pointerData);
		}

	}
}
