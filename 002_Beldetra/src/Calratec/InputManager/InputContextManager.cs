using System.Collections.Generic;
using System.Linq;

namespace Calratec.InputManager
{
	/// <summary>
	/// Keeps the contexts ordered by Priority, lowest first, with contexts of equal priority in the
	/// order they were added. Each Update sorts again, so a priority change applies from the next
	/// frame unless DoSort is called.
	/// </summary>
	public class InputContextManager : IContextManager
	{
		readonly List<BaseInputContext> _added = new List<BaseInputContext>();
		List<BaseInputContext> _sorted = new List<BaseInputContext>();

		public void Add(BaseInputContext context)
		{
			if (!_added.Contains(context))
			{
				_added.Add(context);
				DoSort();
			}
		}

		public void Remove(BaseInputContext context)
		{
			_added.Remove(context);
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

		public bool HandleInput(int id, IControl button)
		{
			foreach (var context in _sorted.ToList())
			{
				if (context.HandleInput(id, button))
				{
					return true;
				}
			}
			return false;
		}

		public bool HandleInput(int id, ITwoAxisControl twoAxis)
		{
			foreach (var context in _sorted.ToList())
			{
				if (context.HandleInput(id, twoAxis))
				{
					return true;
				}
			}
			return false;
		}
	}
}
