using System;
using System.Collections.Generic;

namespace Calratec.InputManager
{
	/// <summary>
	/// The pointer actions of a pointer context, by event type. An event goes to the action added
	/// for its own type or the nearest base type, else to the default action. A handler returns
	/// whether an action marked the event handled.
	/// </summary>
	public class PointerInputMap<T> : IPointerInputMap<T> where T : PointerEventArgs
	{
		readonly Dictionary<Type, IPointerAction> _actions = new Dictionary<Type, IPointerAction>();
		IPointerAction _defaultAction;

		public void AddAction<U>(IPointerAction action) where U : T
		{
			_actions[typeof(U)] = action;
		}

		public void SetDefaultAction(IPointerAction action)
		{
			_defaultAction = action;
		}

		IPointerAction GetAction(T pointerData)
		{
			for (Type type = pointerData.GetType(); type != null && typeof(T).IsAssignableFrom(type); type = type.BaseType)
			{
				IPointerAction action;
				if (_actions.TryGetValue(type, out action))
				{
					return action;
				}
			}
			return _defaultAction;
		}

		bool Handle(T pointerData, Action<IPointerAction> handle)
		{
			IPointerAction action = GetAction(pointerData);
			if (action != null)
			{
				handle(action);
			}
			return pointerData.handled;
		}

		public bool HandlePointerClick(T pointerData)
		{
			return Handle(pointerData, a => a.HandlePointerClick(pointerData));
		}

		public bool HandlePointerDown(T pointerData)
		{
			return Handle(pointerData, a => a.HandlePointerDown(pointerData));
		}

		public bool HandlePointerUp(T pointerData)
		{
			return Handle(pointerData, a => a.HandlePointerUp(pointerData));
		}

		public bool HandlePointerEnter(T pointerData)
		{
			return Handle(pointerData, a => a.HandlePointerEnter(pointerData));
		}

		public bool HandlePointerLeave(T pointerData)
		{
			return Handle(pointerData, a => a.HandlePointerLeave(pointerData));
		}

		public bool HandlePointerOver(T pointerData)
		{
			return Handle(pointerData, a => a.HandlePointerOver(pointerData));
		}

		public bool HandlePointerMove(T pointerData)
		{
			return Handle(pointerData, a => a.HandlePointerMove(pointerData));
		}
	}
}
