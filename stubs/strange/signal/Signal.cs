// Replaces StrangeIoC's signals (strange.extensions.signal): Signal and Signal<T> to Signal<T,U,V,W>.
// Dispatch calls the listeners in the order they were added, then the once-listeners (which are
// dropped), then the command binders that listen to the signal. A listener is held once however
// often it is added; adding or removing listeners during a dispatch affects the next dispatch.
using System;
using System.Collections.Generic;
using strange.extensions.signal.api;

namespace strange.extensions.signal.api
{
	/// What a command binder needs of any signal: to hear each dispatch with its values, and the
	/// types of those values.
	public interface IBaseSignal
	{
		void AddListener(Action<IBaseSignal, object[]> callback);
		void RemoveListener(Action<IBaseSignal, object[]> callback);
		List<Type> GetTypes();
	}
}

namespace strange.extensions.signal.impl
{
	public class BaseSignal : IBaseSignal
	{
		readonly List<Delegate> listeners = new List<Delegate>();
		readonly List<Delegate> onceListeners = new List<Delegate>();
		readonly List<Action<IBaseSignal, object[]>> baseListeners = new List<Action<IBaseSignal, object[]>>();

		protected void addListener(Delegate callback)
		{
			if (callback != null && !listeners.Contains(callback))
			{
				listeners.Add(callback);
			}
		}

		protected void addOnce(Delegate callback)
		{
			if (callback != null && !onceListeners.Contains(callback))
			{
				onceListeners.Add(callback);
			}
		}

		protected void removeListener(Delegate callback)
		{
			listeners.Remove(callback);
			onceListeners.Remove(callback);
		}

		/// Whether the callback listens, always or once.
		public bool ContainsCallback(Delegate callback)
		{
			return listeners.Contains(callback) || onceListeners.Contains(callback);
		}

		protected void dispatch<TCallback>(Action<TCallback> call, object[] values) where TCallback : class
		{
			Delegate[] now = listeners.ToArray();
			Delegate[] once = onceListeners.ToArray();
			onceListeners.Clear();
			foreach (Delegate listener in now)
			{
				call(listener as TCallback);
			}
			foreach (Delegate listener in once)
			{
				call(listener as TCallback);
			}
			foreach (Action<IBaseSignal, object[]> listener in baseListeners.ToArray())
			{
				listener(this, values);
			}
		}

		void IBaseSignal.AddListener(Action<IBaseSignal, object[]> callback)
		{
			if (!baseListeners.Contains(callback))
			{
				baseListeners.Add(callback);
			}
		}

		void IBaseSignal.RemoveListener(Action<IBaseSignal, object[]> callback)
		{
			baseListeners.Remove(callback);
		}

		public virtual List<Type> GetTypes()
		{
			return new List<Type>();
		}
	}

	public class Signal : BaseSignal
	{
		public void AddListener(Action callback) { addListener(callback); }
		public void AddOnce(Action callback) { addOnce(callback); }
		public void RemoveListener(Action callback) { removeListener(callback); }

		public void Dispatch()
		{
			dispatch<Action>(l => l(), new object[0]);
		}
	}

	public class Signal<T> : BaseSignal
	{
		public void AddListener(Action<T> callback) { addListener(callback); }
		public void AddOnce(Action<T> callback) { addOnce(callback); }
		public void RemoveListener(Action<T> callback) { removeListener(callback); }

		public void Dispatch(T type1)
		{
			dispatch<Action<T>>(l => l(type1), new object[] { type1 });
		}

		public override List<Type> GetTypes()
		{
			return new List<Type> { typeof(T) };
		}
	}

	public class Signal<T, U> : BaseSignal
	{
		public void AddListener(Action<T, U> callback) { addListener(callback); }
		public void AddOnce(Action<T, U> callback) { addOnce(callback); }
		public void RemoveListener(Action<T, U> callback) { removeListener(callback); }

		public void Dispatch(T type1, U type2)
		{
			dispatch<Action<T, U>>(l => l(type1, type2), new object[] { type1, type2 });
		}

		public override List<Type> GetTypes()
		{
			return new List<Type> { typeof(T), typeof(U) };
		}
	}

	public class Signal<T, U, V> : BaseSignal
	{
		public void AddListener(Action<T, U, V> callback) { addListener(callback); }
		public void AddOnce(Action<T, U, V> callback) { addOnce(callback); }
		public void RemoveListener(Action<T, U, V> callback) { removeListener(callback); }

		public void Dispatch(T type1, U type2, V type3)
		{
			dispatch<Action<T, U, V>>(l => l(type1, type2, type3), new object[] { type1, type2, type3 });
		}

		public override List<Type> GetTypes()
		{
			return new List<Type> { typeof(T), typeof(U), typeof(V) };
		}
	}

	public class Signal<T, U, V, W> : BaseSignal
	{
		public void AddListener(Action<T, U, V, W> callback) { addListener(callback); }
		public void AddOnce(Action<T, U, V, W> callback) { addOnce(callback); }
		public void RemoveListener(Action<T, U, V, W> callback) { removeListener(callback); }

		public void Dispatch(T type1, U type2, V type3, W type4)
		{
			dispatch<Action<T, U, V, W>>(l => l(type1, type2, type3, type4), new object[] { type1, type2, type3, type4 });
		}

		public override List<Type> GetTypes()
		{
			return new List<Type> { typeof(T), typeof(U), typeof(V), typeof(W) };
		}
	}
}
