// Replaces StrangeIoC's strange.extensions.pool: a plain pool of reusable instances, which the
// command binder uses for commands bound with Pooled().
using System.Collections.Generic;
using strange.extensions.pool.api;

namespace strange.extensions.pool.api
{
	public interface IPool
	{
		/// An instance given back earlier, or null when there is none.
		object GetInstance();
		void ReturnInstance(object value);
		int available { get; }
	}
}

namespace strange.extensions.pool.impl
{
	public class Pool : IPool
	{
		readonly Stack<object> instances = new Stack<object>();

		public object GetInstance()
		{
			return instances.Count > 0 ? instances.Pop() : null;
		}

		public void ReturnInstance(object value)
		{
			if (value != null && !instances.Contains(value))
			{
				instances.Push(value);
			}
		}

		public int available
		{
			get { return instances.Count; }
		}
	}
}
