using System.Collections.Generic;
using System.Linq;

namespace Calratec.InputManager
{
	/// <summary>
	/// The button and two-axis actions of a context, by game input id. An id with an action is
	/// taken by this map even when the action does nothing, so contexts below never see it.
	/// </summary>
	public class InputMap
	{
		public readonly Dictionary<int, ButtonAction> ButtonActions = new Dictionary<int, ButtonAction>();
		public readonly Dictionary<int, TwoAxisAction> TwoAxisActions = new Dictionary<int, TwoAxisAction>();

		/// <summary>
		/// Actions of an earlier state whose button is still held: they keep the button until it
		/// is released, so the release goes to the action that saw the press.
		/// </summary>
		readonly Dictionary<int, ButtonAction> _propagatedButtonActions = new Dictionary<int, ButtonAction>();

		public void AddButtonAction(int id, ButtonAction action)
		{
			ButtonActions[id] = action;
		}

		public void AddTwoAxisAction(int id, TwoAxisAction action)
		{
			TwoAxisActions[id] = action;
		}

		public void PropagateButtonAction(int id, ButtonAction action)
		{
			if (action.IsPressed)
			{
				_propagatedButtonActions[id] = action;
			}
		}

		/// <summary>
		/// Drops the held actions of earlier states and stops the input of every action that is
		/// not still held.
		/// </summary>
		public void Reset()
		{
			_propagatedButtonActions.Clear();
			foreach (var action in ButtonActions.Values)
			{
				if (!action.IsPressed)
				{
					action.StopInput();
				}
			}
			foreach (var action in TwoAxisActions.Values.Distinct())
			{
				action.StopInput();
			}
		}

		public void Update()
		{
			foreach (var action in ButtonActionsInUse())
			{
				action.Update();
			}
			foreach (var action in TwoAxisActions.Values.Distinct())
			{
				action.Update();
			}
		}

		public void LateUpdate()
		{
			foreach (var action in ButtonActionsInUse())
			{
				action.LateUpdate();
			}
			foreach (var action in TwoAxisActions.Values.Distinct())
			{
				action.LateUpdate();
			}
		}

		IEnumerable<ButtonAction> ButtonActionsInUse()
		{
			return ButtonActions.Values.Union(_propagatedButtonActions.Values).ToList();
		}

		public bool HandleInput(int id, IControl button)
		{
			ButtonAction action;
			if (_propagatedButtonActions.TryGetValue(id, out action))
			{
				action.Handle(button);
				if (!action.IsPressed)
				{
					_propagatedButtonActions.Remove(id);
				}
				return true;
			}
			if (ButtonActions.TryGetValue(id, out action))
			{
				action.Handle(button);
				return true;
			}
			return false;
		}

		public bool HandleInput(int id, ITwoAxisControl twoAxis)
		{
			TwoAxisAction action;
			if (TwoAxisActions.TryGetValue(id, out action))
			{
				action.Handle(twoAxis);
				return true;
			}
			return false;
		}
	}
}
