// Replaces StrangeIoC's strange.framework.impl.Binder and Binding: bindings held by key and name.
// A fresh Bind(key) takes its slot only if the slot is free; any later change to the binding (a
// value, a name, another key) re-files it and replaces whatever held those slots.
using System;
using System.Collections.Generic;
using strange.framework.api;

namespace strange.framework.impl
{
	public class Binder : IBinder
	{
		public delegate void BindingResolver(IBinding binding);

		/// The name under which an unnamed binding is filed.
		protected static readonly object NULLOID = new object();

		/// key -> name -> binding
		protected Dictionary<object, Dictionary<object, IBinding>> bindings = new Dictionary<object, Dictionary<object, IBinding>>();

		/// Handed to every binding this binder makes; the binding calls it after each change.
		protected BindingResolver resolver;

		readonly Dictionary<IBinding, List<KeyValuePair<object, object>>> slots = new Dictionary<IBinding, List<KeyValuePair<object, object>>>(ReferenceEqualityComparer.Instance);
		IBinding beingBound;

		public Binder()
		{
			resolver = ResolveBinding;
		}

		public virtual IBinding Bind<T>()
		{
			return Bind(typeof(T));
		}

		public virtual IBinding Bind(object key)
		{
			IBinding binding = GetRawBinding();
			beingBound = binding;
			try
			{
				binding.Bind(key);
			}
			finally
			{
				beingBound = null;
			}
			return binding;
		}

		public virtual IBinding GetRawBinding()
		{
			return new Binding(resolver);
		}

		public IBinding GetBinding<T>()
		{
			return GetBinding(typeof(T), null);
		}

		public IBinding GetBinding<T>(object name)
		{
			return GetBinding(typeof(T), name);
		}

		public IBinding GetBinding(object key)
		{
			return GetBinding(key, null);
		}

		public IBinding GetBinding(object key, object name)
		{
			return lookup(key, name);
		}

		/// Every GetBinding ends here; a subclass that looks further (the cross-context bridge)
		/// overrides this.
		protected virtual IBinding lookup(object key, object name)
		{
			Dictionary<object, IBinding> byName;
			IBinding binding;
			if (key != null && bindings.TryGetValue(key, out byName) && byName.TryGetValue(name ?? NULLOID, out binding))
			{
				return binding;
			}
			return null;
		}

		public void Unbind<T>()
		{
			Unbind(typeof(T), null);
		}

		public void Unbind<T>(object name)
		{
			Unbind(typeof(T), name);
		}

		public void Unbind(object key)
		{
			Unbind(key, null);
		}

		public virtual void Unbind(object key, object name)
		{
			IBinding binding = lookup(key, name);
			if (binding != null && owns(binding, key, name))
			{
				take(binding, key, name ?? NULLOID);
			}
		}

		public virtual void OnRemove()
		{
		}

		/// Called by a binding after each change to it.
		protected virtual void ResolveBinding(IBinding binding)
		{
			place(binding, !ReferenceEquals(binding, beingBound));
		}

		/// Files the binding under each of its keys with its name, after taking it out of the slots
		/// it held before.
		internal void place(IBinding binding, bool replace)
		{
			remove(binding);
			object name = binding.name ?? NULLOID;
			var held = new List<KeyValuePair<object, object>>();
			foreach (object key in KeysOf(binding))
			{
				Dictionary<object, IBinding> byName;
				if (!bindings.TryGetValue(key, out byName))
				{
					byName = new Dictionary<object, IBinding>();
					bindings[key] = byName;
				}
				IBinding old;
				if (byName.TryGetValue(name, out old))
				{
					if (!replace)
					{
						continue;
					}
					take(old, key, name);
				}
				byName[name] = binding;
				held.Add(new KeyValuePair<object, object>(key, name));
			}
			slots[binding] = held;
		}

		/// Takes the binding out of every slot it holds in this binder.
		internal void remove(IBinding binding)
		{
			List<KeyValuePair<object, object>> held;
			if (!slots.TryGetValue(binding, out held))
			{
				return;
			}
			foreach (KeyValuePair<object, object> slot in held.ToArray())
			{
				take(binding, slot.Key, slot.Value);
			}
			slots.Remove(binding);
		}

		internal bool owns(IBinding binding, object key, object name)
		{
			Dictionary<object, IBinding> byName;
			IBinding held;
			return bindings.TryGetValue(key, out byName) && byName.TryGetValue(name ?? NULLOID, out held) && ReferenceEquals(held, binding);
		}

		void take(IBinding binding, object key, object name)
		{
			Dictionary<object, IBinding> byName;
			if (bindings.TryGetValue(key, out byName))
			{
				byName.Remove(name);
				if (byName.Count == 0)
				{
					bindings.Remove(key);
				}
			}
			List<KeyValuePair<object, object>> held;
			if (slots.TryGetValue(binding, out held))
			{
				held.RemoveAll(s => Equals(s.Key, key) && Equals(s.Value, name));
			}
		}

		/// The bindings this binder holds, each once.
		protected IEnumerable<IBinding> AllBindings()
		{
			return new List<IBinding>(slots.Keys);
		}

		protected static object[] KeysOf(IBinding binding)
		{
			object key = binding.key;
			return key as object[] ?? (key == null ? new object[0] : new object[] { key });
		}
	}

	public class Binding : IBinding
	{
		protected Binder.BindingResolver resolver;
		protected readonly List<object> keys = new List<object>();
		protected readonly List<object> values = new List<object>();

		/// When true, To adds a value to the list; when false, To replaces the value.
		protected bool manyValues;

		public Binding()
		{
		}

		public Binding(Binder.BindingResolver resolver)
		{
			this.resolver = resolver;
		}

		public object key
		{
			get { return keys.Count == 1 ? keys[0] : (keys.Count == 0 ? null : keys.ToArray()); }
		}

		public virtual object value
		{
			get
			{
				if (manyValues)
				{
					return values.ToArray();
				}
				return values.Count == 0 ? null : values[values.Count - 1];
			}
		}

		public object name { get; protected set; }

		public virtual IBinding Bind<T>()
		{
			return Bind(typeof(T));
		}

		public virtual IBinding Bind(object key)
		{
			if (!keys.Contains(key))
			{
				keys.Add(key);
			}
			resolve();
			return this;
		}

		public virtual IBinding To<T>()
		{
			return To(typeof(T));
		}

		public virtual IBinding To(object value)
		{
			if (!manyValues)
			{
				values.Clear();
			}
			if (!values.Contains(value))
			{
				values.Add(value);
			}
			resolve();
			return this;
		}

		public virtual IBinding ToName(object name)
		{
			this.name = name;
			resolve();
			return this;
		}

		protected void resolve()
		{
			if (resolver != null)
			{
				resolver(this);
			}
		}
	}
}
