/*
 * A numbered input state that can carry its own priority and fills its inherited input map with
 * button and two-axis actions. Each AddAction overload wraps the signal in an action and casts the
 * game input enum to int to use as the key. PropagateButtonAction and Reset work on the same map.
 * StateDrivenInputContext calls them to hand actions over when it switches states.
 */
using Assets.Beldetra.IoC;
using UnityEngine;

namespace Calratec.InputManager
{
	public class InputHandlingState : InputContext
	{
		
		/// <summary>
		/// With this constructor HasPriority stays false, so the owning context uses its
		/// DefaultPriority instead.
		/// </summary>
		public InputHandlingState (int id)
		{
			HasPriority = false;
			State = id;
		}

		public InputHandlingState(int id, int priority)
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
			inputMap.AddButtonAction(id, action);
		}

		public void AddTwoAxisAction(int id, TwoAxisAction action)
		{
			inputMap.AddTwoAxisAction(id, action);
		}

		public void PropagateButtonAction(int id, ButtonAction action)
		{
			inputMap.PropagateButtonAction(id, action);
		}
		
		public void Reset()
		{
			inputMap.Reset();
		}

	}
}
