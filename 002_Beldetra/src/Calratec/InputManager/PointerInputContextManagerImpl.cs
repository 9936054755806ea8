/*
 * Holds pointer contexts in the order they were added, plus a copy sorted by Priority that is
 * rebuilt on each Add, Remove and Update. Every input and pointer event walks the sorted copy
 * through FirstTaking and stops at the first context that returns true. Update and LateUpdate
 * reach every context.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calratec.InputManager
{
	/// <summary>
	/// Keeps the pointer contexts ordered by Priority, lowest first. A button or stick stops at the
	/// first context with an action for it; a pointer event stops at the first context that
	/// marks it handled.
	/// </summary>
	public class PointerInputContextManagerImpl<T> : IPointerInputContextManager<T>
	{
		readonly List<BasePointerInputContext<T>> _added = new List<BasePointerInputContext<T>>();
		List<BasePointerInputContext<T>> _sorted = new List<BasePointerInputContext<T>>();

		public void Add(BasePointerInputContext<T> context)
		{
			if (!_added.Contains(context))
			{
				_added.Add(context);
				// Sorting happens only when the context is new, so a duplicate Add changes
				// nothing; OrderBy is stable, so contexts of equal priority stay in the order they
				// were added.
				DoSort();
			}
		}

		public void Remove(BasePointerInputContext<T> context)
		{
			_added.Remove(context);
			// Remove sorts even when the context was not present, which leaves the order as it
			// was.
			DoSort();
		}

		public void DoSort()
		{
			_sorted = _added.OrderBy(context => context.Priority).ToList();
		}

		public void Update()
		{
			DoSort();
			foreach (var context in _sorted.ToList())
			{
				context.Update();
			}
		}

		public void LateUpdate()
		{
			foreach (var context in _sorted.ToList())
			{
				context.LateUpdate();
			}
		}

		bool FirstTaking(Func<BasePointerInputContext<T>, bool> handle)
		{
			// Looping over a copy lets a context add or remove contexts during its own call
			// without breaking the loop; such a change reaches _sorted but not this pass.
			foreach (var context in _sorted.ToList())
			{
				if (handle(context))
				{
					return true;
				}
			}
			return false;
		}

		public bool HandleInput(int id, IControl button)
		{
			return FirstTaking(context => context.HandleInput(id, button));
		}

		public bool HandleInput(int id, ITwoAxisControl twoAxis)
		{
			return FirstTaking(context => context.HandleInput(id, twoAxis));
		}

		public bool HandlePointerClick(T pointerData)
		{
			return FirstTaking(context => context.HandlePointerClick(pointerData));
		}

		public bool HandlePointerDown(T pointerData)
		{
			return FirstTaking(context => context.HandlePointerDown(pointerData));
		}

		public bool HandlePointerUp(T pointerData)
		{
			return FirstTaking(context => context.HandlePointerUp(pointerData));
		}

		public bool HandlePointerEnter(T pointerData)
		{
			return FirstTaking(context => context.HandlePointerEnter(pointerData));
		}

		public bool HandlePointerLeave(T pointerData)
		{
			return FirstTaking(context => context.HandlePointerLeave(pointerData));
		}

		public bool HandlePointerOver(T pointerData)
		{
			return FirstTaking(context => context.HandlePointerOver(pointerData));
		}

		public bool HandlePointerMove(T pointerData)
		{
			return FirstTaking(context => context.HandlePointerMove(pointerData));
		}
	}
}
