/*
 * Holds an optional delegate for each pointer event and calls the matching one when a pointer
 * context passes an event in. Every handler goes through Invoke, which casts the event to T first.
 */
using System;

namespace Calratec.InputManager
{
	/// <summary>
	/// What a pointer context does with pointer events of type T. Events of another type are
	/// ignored.
	/// </summary>
	public class PointerAction<T> : IPointerAction where T : PointerEventArgs
	{
		public Action<T> OnClick;
		public Action<T> OnDown;
		public Action<T> OnUp;
		public Action<T> OnEnter;
		public Action<T> OnLeave;
		public Action<T> OnOver;
		public Action<T> OnMove;

		public void HandlePointerClick(PointerEventArgs pointerData)
		{
			Invoke(OnClick, pointerData);
		}

		public void HandlePointerDown(PointerEventArgs pointerData)
		{
			Invoke(OnDown, pointerData);
		}

		public void HandlePointerUp(PointerEventArgs pointerData)
		{
			Invoke(OnUp, pointerData);
		}

		public void HandlePointerEnter(PointerEventArgs pointerData)
		{
			Invoke(OnEnter, pointerData);
		}

		public void HandlePointerLeave(PointerEventArgs pointerData)
		{
			Invoke(OnLeave, pointerData);
		}

		public void HandlePointerOver(PointerEventArgs pointerData)
		{
			Invoke(OnOver, pointerData);
		}

		public void HandlePointerMove(PointerEventArgs pointerData)
		{
			Invoke(OnMove, pointerData);
		}

		static void Invoke(Action<T> action, PointerEventArgs pointerData)
		{
			// The as cast gives null rather than throwing on an event of another type, so the
			// single check below covers both that case and an unset delegate.
			T typed = pointerData as T;
			if (action != null && typed != null)
			{
				action(typed);
			}
		}
	}
}
