// Replaces StrangeIoC's strange.extensions.injector.impl binders: InjectionBinding, InjectionBinder
// and CrossContextInjectionBinder. A cross-context binder looks in its own bindings first and then
// in the bridge that every context shares; a binding marked CrossContext() is filed in both, so a
// singleton made through either is the one instance every context sees.
using System;
using System.Collections.Generic;
using strange.extensions.injector.api;
using strange.framework.api;
using strange.framework.impl;

namespace strange.extensions.injector.impl
{
	public class InjectionBinding : Binding, IInjectionBinding
	{
		public InjectionBinding(Binder.BindingResolver resolver) : base(resolver)
		{
		}

		public InjectionBindingType type { get; private set; }

		public bool isCrossContext { get; private set; }

		/// The singleton, once made.
		internal object instance;

		/// Set once a value has been injected on its first resolution.
		internal bool valueInjected;

		/// The class a default or singleton binding makes: the last To() type, else the key.
		internal Type concreteType
		{
			get
			{
				object k = keys.Count > 0 ? keys[0] : null;
				return (values.Count > 0 ? values[values.Count - 1] : k) as Type;
			}
		}

		public new IInjectionBinding Bind<T>()
		{
			return Bind(typeof(T));
		}

		public new IInjectionBinding Bind(object key)
		{
			base.Bind(key);
			return this;
		}

		public new IInjectionBinding To<T>()
		{
			return To(typeof(T));
		}

		/// A type is made on request; any other object is taken as the value.
		public new IInjectionBinding To(object value)
		{
			if (!(value is Type))
			{
				return ToValue(value);
			}
			instance = null;
			base.To(value);
			return this;
		}

		public IInjectionBinding ToValue(object value)
		{
			type = InjectionBindingType.VALUE;
			valueInjected = false;
			base.To(value);
			return this;
		}

		/// On a value binding this changes nothing: the value already is the one instance.
		public IInjectionBinding ToSingleton()
		{
			if (type != InjectionBindingType.VALUE)
			{
				type = InjectionBindingType.SINGLETON;
			}
			resolve();
			return this;
		}

		public new IInjectionBinding ToName(object name)
		{
			base.ToName(name);
			return this;
		}

		public IInjectionBinding CrossContext()
		{
			isCrossContext = true;
			resolve();
			return this;
		}
	}

	public class InjectionBinder : Binder, IInjectionBinder
	{
		public InjectionBinder()
		{
			injector = new Injector();
			injector.binder = this;
		}

		public IInjector injector { get; set; }

		public T GetInstance<T>()
		{
			return (T)GetInstance(typeof(T), null);
		}

		public T GetInstance<T>(object name)
		{
			return (T)GetInstance(typeof(T), name);
		}

		public object GetInstance(Type key)
		{
			return GetInstance(key, null);
		}

		public virtual object GetInstance(Type key, object name)
		{
			IInjectionBinding binding = GetBinding(key, name);
			if (binding == null)
			{
				throw new InjectionException("Nothing is bound to " + key + (name == null ? "" : " named " + name), InjectionExceptionType.NULL_BINDING);
			}
			return injector.Instantiate(binding);
		}

		public new IInjectionBinding Bind<T>()
		{
			return Bind(typeof(T));
		}

		public new IInjectionBinding Bind(object key)
		{
			return base.Bind(key) as IInjectionBinding;
		}

		public new IInjectionBinding GetBinding<T>()
		{
			return GetBinding(typeof(T), null);
		}

		public new IInjectionBinding GetBinding<T>(object name)
		{
			return GetBinding(typeof(T), name);
		}

		public new IInjectionBinding GetBinding(object key)
		{
			return GetBinding(key, null);
		}

		public new IInjectionBinding GetBinding(object key, object name)
		{
			return lookup(key, name) as IInjectionBinding;
		}

		public override IBinding GetRawBinding()
		{
			return new InjectionBinding(resolver);
		}

		/// When its context goes, the singletons this binder made and the values bound in it get
		/// their [Deconstruct] calls; cross-context ones stay, as other contexts still use them.
		public override void OnRemove()
		{
			var done = new HashSet<object>(ReferenceEqualityComparer.Instance);
			foreach (IBinding b in AllBindings())
			{
				var binding = b as InjectionBinding;
				if (binding == null || binding.isCrossContext)
				{
					continue;
				}
				object made = binding.type == InjectionBindingType.VALUE ? binding.value : binding.instance;
				if (made != null && done.Add(made))
				{
					injector.Uninject(made);
				}
			}
		}
	}

	public class CrossContextInjectionBinder : InjectionBinder, ICrossContextInjectionBinder
	{
		/// The bridge: the bindings every context shares.
		public IInjectionBinder CrossContextBinder { get; set; }

		protected override IBinding lookup(object key, object name)
		{
			IBinding binding = base.lookup(key, name);
			if (binding == null && CrossContextBinder != null && CrossContextBinder != this)
			{
				binding = CrossContextBinder.GetBinding(key, name);
			}
			return binding;
		}

		protected override void ResolveBinding(IBinding binding)
		{
			base.ResolveBinding(binding);
			var injection = binding as IInjectionBinding;
			var bridge = CrossContextBinder as Binder;
			if (injection != null && injection.isCrossContext && bridge != null && bridge != this)
			{
				bridge.place(binding, true);
			}
		}

		public override void Unbind(object key, object name)
		{
			var binding = lookup(key, name) as IInjectionBinding;
			bool local = binding != null && owns(binding, key, name);
			base.Unbind(key, name);
			var bridge = CrossContextBinder as Binder;
			if (local && binding.isCrossContext && bridge != null && bridge.owns(binding, key, name))
			{
				bridge.Unbind(key, name);
			}
		}
	}
}
