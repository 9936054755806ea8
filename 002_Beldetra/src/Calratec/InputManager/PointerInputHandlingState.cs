/*
 * Pointer version of InputHandlingState: a numbered state with an optional priority that keeps two
 * maps. Button and two-axis actions, propagation and Reset use ButtonInputMap. Pointer actions go
 * to PointerInputMap, keyed by event type U, along with a default action. Reset clears only
 * ButtonInputMap, so pointer actions are kept.
 */
using Assets.Beldetra.IoC;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Calratec.InputManager
{
	public class PointerInputHandlingState<T> : PointerInputContext<T> where T : PointerEventArgs
	{
		
		public PointerInputHandlingState (int id)
		{
			HasPriority = false;
			State = id;
		}

		public PointerInputHandlingState(int id, int priority)
		{
			HasPriority = true;
			State = id;
			Priority = priority;
		}

		public int State { get; private set; }
		public bool HasPriority { get; private set; }
		public int Priority { get; private set; }

		public void AddAction(ButtonSignal buttonSignal, ButtonGameInputs gameInput)
		{
			var action = new ButtonAction(buttonSignal);
			AddButtonAction((int)gameInput, action);
		}

		public void AddAction(TwoAxisSignal axisSignal, TwoAxisGameInputs gameInput)
		{
			var action = new TwoAxisAction(axisSignal);
			AddTwoAxisAction((int)gameInput, action);
		}

		public void AddButtonAction(int id, ButtonAction action)
		{
			ButtonInputMap.AddButtonAction(id, action);
		}

		public void AddTwoAxisAction(int id, TwoAxisAction action)
		{
			ButtonInputMap.AddTwoAxisAction(id, action);
		}

		public void PropagateButtonAction(int id, ButtonAction action)
		{
			ButtonInputMap.PropagateButtonAction(id, action);
		}

		/// <summary>
		/// U must derive from T, so each action is registered for one concrete pointer event type.
		/// </summary>
		public void AddPointerAction<U>(IPointerAction action) where U : T
		{
			PointerInputMap.AddAction<U>(action);
		}

		public void SetDefaultAction(IPointerAction action)
		{
			PointerInputMap.SetDefaultAction(action);
		}
		
		public void Reset()
		{
			ButtonInputMap.Reset();
		}
	}
}
