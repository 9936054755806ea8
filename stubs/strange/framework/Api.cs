// Replaces StrangeIoC's strange.framework.api: the binder and binding contracts, and the
// ISemiBinding/IManagedList/BindingConstraintType that the game's own SemiBinding implements.
using System;

namespace strange.framework.api
{
	public enum BindingConstraintType
	{
		ONE,
		MANY,
		POOL,
	}

	public interface IManagedList
	{
		IManagedList Add(object value);
		IManagedList Add(object[] list);
		IManagedList Remove(object value);
		IManagedList Remove(object[] list);
		object value { get; }
	}

	public interface ISemiBinding : IManagedList
	{
		Enum constraint { get; set; }
		bool uniqueValues { get; set; }
	}

	/// A binding ties one or more keys (and an optional name) to a value or a list of values.
	public interface IBinding
	{
		IBinding Bind<T>();
		IBinding Bind(object key);
		IBinding To<T>();
		IBinding To(object value);
		IBinding ToName(object name);

		/// The key, or an object[] when several keys share the binding.
		object key { get; }
		/// The value, or an object[] for a binding that holds several values.
		object value { get; }
		object name { get; }
	}

	public interface IBinder
	{
		IBinding Bind<T>();
		IBinding Bind(object key);
		IBinding GetBinding<T>();
		IBinding GetBinding<T>(object name);
		IBinding GetBinding(object key);
		IBinding GetBinding(object key, object name);
		IBinding GetRawBinding();
		void Unbind<T>();
		void Unbind<T>(object name);
		void Unbind(object key);
		void Unbind(object key, object name);
		void OnRemove();
	}
}
