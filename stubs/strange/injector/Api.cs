// Replaces StrangeIoC's strange.extensions.injector.api: the injection binder and binding
// contracts, the injector, and the exception thrown when something can't be supplied.
using System;
using strange.framework.api;

namespace strange.extensions.injector.api
{
	public enum InjectionBindingType
	{
		/// A new instance for each injection.
		DEFAULT,
		/// One instance, made on first use.
		SINGLETON,
		/// The object given to ToValue.
		VALUE,
	}

	public interface IInjectionBinding : IBinding
	{
		new IInjectionBinding Bind<T>();
		new IInjectionBinding Bind(object key);
		new IInjectionBinding To<T>();
		new IInjectionBinding To(object value);
		new IInjectionBinding ToName(object name);
		IInjectionBinding ToValue(object value);
		IInjectionBinding ToSingleton();
		IInjectionBinding CrossContext();

		InjectionBindingType type { get; }
		bool isCrossContext { get; }
	}

	public interface IInstanceProvider
	{
		T GetInstance<T>();
		object GetInstance(Type key);
	}

	public interface IInjector
	{
		IInjectionBinder binder { get; set; }

		/// The instance a binding supplies: its value, its singleton, or a new object.
		object Instantiate(IInjectionBinding binding);

		/// Fills the target's [Inject] members and calls its [PostConstruct] methods.
		object Inject(object target);
		object Inject(object target, bool attemptConstructorInjection);

		/// Calls the target's [Deconstruct] methods.
		void Uninject(object target);
	}

	public interface IInjectionBinder : IInstanceProvider
	{
		IInjector injector { get; set; }

		T GetInstance<T>(object name);
		object GetInstance(Type key, object name);

		IInjectionBinding Bind<T>();
		/// Usually a type; any other object is taken as the key itself.
		IInjectionBinding Bind(object key);
		IInjectionBinding GetBinding<T>();
		IInjectionBinding GetBinding<T>(object name);
		IInjectionBinding GetBinding(object key);
		IInjectionBinding GetBinding(object key, object name);
		void Unbind<T>();
		void Unbind<T>(object name);
		void Unbind(object key);
		void Unbind(object key, object name);
		void OnRemove();
	}

	/// An injection binder that also looks in the bridge every context shares.
	public interface ICrossContextInjectionBinder : IInjectionBinder
	{
		IInjectionBinder CrossContextBinder { get; set; }
	}

	public enum InjectionExceptionType
	{
		/// Nothing is bound to the type and name asked for.
		NULL_BINDING,
		/// The binding names an interface, an abstract class or a type with no usable constructor.
		NOT_INSTANTIABLE,
		/// Injection went deeper than the limit: a circular dependency.
		INFINITE_LOOP,
		/// A signal bound to a command carries two values of one type.
		AMBIGUOUS_VALUES,
	}

	public class InjectionException : Exception
	{
		public InjectionException(string message, InjectionExceptionType exceptionType) : base(message)
		{
			type = exceptionType;
		}

		public InjectionExceptionType type { get; private set; }
	}
}
