// Replaces StrangeIoC's strange.extensions.injector.impl.Injector: makes objects (through their
// [Construct] constructor, or the one with the fewest parameters, whose parameters are resolved by
// type and strange.Name), fills their [Inject] members, calls their [PostConstruct] methods by
// priority, and calls [Deconstruct] methods when an object is let go. Injection deeper than
// INFINITY_LIMIT is taken for a circular dependency.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using strange.extensions.injector.api;
using strange.extensions.reflector.impl;

namespace strange.extensions.injector.impl
{
	public class Injector : IInjector
	{
		const int INFINITY_LIMIT = 100;

		static readonly ConditionalWeakTable<object, object> injected = new ConditionalWeakTable<object, object>();
		static readonly object mark = new object();

		readonly List<Type> making = new List<Type>();

		public IInjectionBinder binder { get; set; }

		public object Instantiate(IInjectionBinding binding)
		{
			var own = binding as InjectionBinding;
			if (binding.type == InjectionBindingType.VALUE)
			{
				object value = binding.value;
				if (own != null && !own.valueInjected)
				{
					own.valueInjected = true;
					if (value != null && !WasInjected(value))
					{
						Inject(value);
					}
				}
				return value;
			}
			Type type = own != null ? own.concreteType : binding.value as Type;
			if (type == null)
			{
				throw new InjectionException("The binding of " + binding.key + " gives no type to make", InjectionExceptionType.NOT_INSTANTIABLE);
			}
			if (binding.type == InjectionBindingType.SINGLETON && own != null)
			{
				if (own.instance == null)
				{
					// Kept before its own injection, so a dependency that asks for it back gets it.
					own.instance = Construct(type, null);
					try
					{
						InjectInto(own.instance, null, true);
					}
					catch
					{
						own.instance = null;
						throw;
					}
				}
				return own.instance;
			}
			return Create(type, null);
		}

		public object Inject(object target)
		{
			return Inject(target, true);
		}

		/// <summary>
		/// attemptConstructorInjection is ignored in this stub, and the target only gets setter
		/// injection and its [PostConstruct] calls; StrangeIoC's Injector also tries constructor
		/// injection when the flag is true.
		/// </summary>
		public object Inject(object target, bool attemptConstructorInjection)
		{
			InjectInto(target, null, true);
			return target;
		}

		public void Uninject(object target)
		{
			foreach (MethodInfo method in ReflectedClass.Get(target.GetType()).deconstructors)
			{
				call(method, target);
			}
		}

		/// Makes an object of the type and injects it; a value in extras is used for any member or
		/// parameter of exactly that type (a signal's values for a command, the view for a mediator).
		internal object Create(Type type, IDictionary<Type, object> extras)
		{
			object made = Construct(type, extras);
			InjectInto(made, extras, true);
			return made;
		}

		internal object Construct(Type type, IDictionary<Type, object> extras)
		{
			ReflectedClass reflected = ReflectedClass.Get(type);
			if (reflected.constructor == null && !type.IsValueType)
			{
				throw new InjectionException("Can't make " + type + ": " + (type.IsInterface || type.IsAbstract ? "bind it To() a class" : "it has no usable constructor"), InjectionExceptionType.NOT_INSTANTIABLE);
			}
			enter(type);
			try
			{
				if (reflected.constructor == null)
				{
					return Activator.CreateInstance(type);
				}
				object[] args = new object[reflected.constructorParameters.Length];
				for (int i = 0; i < args.Length; i++)
				{
					args[i] = resolve(reflected.constructorParameters[i].ParameterType, reflected.constructorParameterNames[i], type, extras);
				}
				try
				{
					return reflected.constructor.Invoke(args);
				}
				catch (TargetInvocationException e)
				{
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
					throw;
				}
			}
			finally
			{
				exit();
			}
		}

		internal void InjectInto(object target, IDictionary<Type, object> extras, bool postConstruct)
		{
			if (target == null)
			{
				throw new InjectionException("Can't inject into null", InjectionExceptionType.NULL_BINDING);
			}
			Type type = target.GetType();
			ReflectedClass reflected = ReflectedClass.Get(type);
			enter(type);
			try
			{
				foreach (ReflectedClass.Setter setter in reflected.setters)
				{
					object value = resolve(setter.type, setter.name, type, extras);
					try
					{
						setter.Set(target, value);
					}
					catch (TargetInvocationException e)
					{
						ExceptionDispatchInfo.Capture(e.InnerException).Throw();
					}
				}
				injected.AddOrUpdate(target, mark);
				if (postConstruct)
				{
					foreach (MethodInfo method in reflected.postConstructors)
					{
						call(method, target);
					}
				}
			}
			finally
			{
				exit();
			}
		}

		internal static bool WasInjected(object target)
		{
			object found;
			return injected.TryGetValue(target, out found);
		}

		object resolve(Type type, object name, Type into, IDictionary<Type, object> extras)
		{
			object value;
			if (name == null && extras != null && extras.TryGetValue(type, out value))
			{
				return value;
			}
			IInjectionBinding binding = binder.GetBinding(type, name);
			if (binding == null)
			{
				throw new InjectionException(into + " needs " + type + (name == null ? "" : " named " + name) + ", and nothing is bound to it", InjectionExceptionType.NULL_BINDING);
			}
			return Instantiate(binding);
		}

		void enter(Type type)
		{
			making.Add(type);
			if (making.Count > INFINITY_LIMIT)
			{
				string chain = string.Join(" -> ", making.Skip(making.Count - 6).Select(t => t.Name).ToArray());
				making.Clear();
				throw new InjectionException("Injection went " + INFINITY_LIMIT + " levels deep, a circular dependency: ... " + chain, InjectionExceptionType.INFINITE_LOOP);
			}
		}

		void exit()
		{
			if (making.Count > 0)
			{
				making.RemoveAt(making.Count - 1);
			}
		}

		static void call(MethodInfo method, object target)
		{
			try
			{
				method.Invoke(target, null);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
