// Replaces StrangeIoC's strange.extensions.mediation.impl: View, Mediator, MediationBinding and
// MediationBinder. A View looks for the nearest ContextView on its own object or above it in Awake
// and again in Start, and in Start falls back to the first context; the context injects it and adds
// the mediators bound to its type as components on its object, each injected (its view member gets
// the view, also as the bound abstraction) and then given PreRegister and OnRegister. When the view
// is destroyed its mediators get OnRemove and their [Deconstruct] calls, and are destroyed.
using System;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.api;
using strange.framework.api;
using strange.framework.impl;
using UnityEngine;

namespace strange.extensions.mediation.impl
{
	public class View : MonoBehaviour, IView
	{
		private bool _requiresContext = true;
		protected bool registerWithContext = true;
		IContext registeredContext;

		public bool requiresContext
		{
			get { return _requiresContext; }
			set { _requiresContext = value; }
		}

		public virtual bool autoRegisterWithContext
		{
			get { return registerWithContext; }
			set { registerWithContext = value; }
		}

		public bool registeredWithContext { get; set; }

		protected virtual void Awake()
		{
			if (autoRegisterWithContext && !registeredWithContext)
			{
				bubbleToContext(this, true, false);
			}
			OnAwake();
		}

		protected virtual void Start()
		{
			if (autoRegisterWithContext && !registeredWithContext)
			{
				bubbleToContext(this, true, true);
			}
			OnStart();
		}

		protected virtual void OnAwake()
		{
		}

		protected virtual void OnStart()
		{
		}

		protected virtual void OnDestroy()
		{
			bubbleToContext(this, false, false);
		}

		/// Adds the view to, or removes it from, the context of the nearest ContextView on this
		/// object or above it. Only the final try of an add falls back to the first context, and
		/// throws if there is none and the view requires one.
		protected virtual void bubbleToContext(MonoBehaviour view, bool toAdd, bool finalTry)
		{
			if (!toAdd)
			{
				if (registeredContext != null)
				{
					registeredContext.RemoveView(view);
					registeredContext = null;
				}
				return;
			}
			Transform parent = view.transform;
			for (int watch = 0; parent != null && watch < 100; watch++, parent = parent.parent)
			{
				ContextView contextView = parent.GetComponent<ContextView>();
				if (contextView != null && contextView.context != null)
				{
					register(contextView.context, view);
					return;
				}
			}
			if (requiresContext && finalTry)
			{
				if (Context.firstContext != null)
				{
					register(Context.firstContext, view);
					return;
				}
				throw new MediationException("A view was added with no context: views must be added into the hierarchy of their ContextView.\nView: " + view, MediationExceptionType.NO_CONTEXT);
			}
		}

		internal void register(IContext context, MonoBehaviour view)
		{
			registeredContext = context;
			registeredWithContext = true;
			context.AddView(view);
		}
	}

	public class Mediator : MonoBehaviour
	{
		/// Called after injection, before OnRegister.
		public virtual void PreRegister()
		{
		}

		/// Called once the mediator has its view and everything else injected.
		public virtual void OnRegister()
		{
		}

		/// Called when its view is destroyed.
		public virtual void OnRemove()
		{
		}
	}

	public class MediationBinding : Binding, IMediationBinding
	{
		public MediationBinding(Binder.BindingResolver resolver) : base(resolver)
		{
			manyValues = true;
		}

		public Type abstraction { get; private set; }

		public new IMediationBinding Bind<T>() { return Bind(typeof(T)); }
		public new IMediationBinding Bind(object key) { base.Bind(key); return this; }
		public new IMediationBinding To<T>() { return To(typeof(T)); }
		public new IMediationBinding To(object value) { base.To(value); return this; }
		public new IMediationBinding ToName(object name) { base.ToName(name); return this; }

		public IMediationBinding ToMediator<T>()
		{
			return To(typeof(T));
		}

		public IMediationBinding ToAbstraction<T>()
		{
			abstraction = typeof(T);
			return this;
		}
	}

	/// Mediators bound to view types; binding a view type again adds to its mediators.
	public class MediationBinder : Binder, IMediationBinder
	{
		readonly Dictionary<IView, List<Component>> mediators = new Dictionary<IView, List<Component>>(ReferenceEqualityComparer.Instance);

		[Inject]
		public IInjectionBinder injectionBinder { get; set; }

		public override IBinding Bind(object key)
		{
			return GetBinding(key) ?? base.Bind(key);
		}

		public new IMediationBinding Bind<T>()
		{
			return Bind(typeof(T)) as IMediationBinding;
		}

		public IMediationBinding BindView<T>() where T : MonoBehaviour
		{
			return Bind(typeof(T)) as IMediationBinding;
		}

		public override IBinding GetRawBinding()
		{
			return new MediationBinding(resolver);
		}

		public void Trigger(MediationEvent evt, IView view)
		{
			if (view == null)
			{
				return;
			}
			if (evt == MediationEvent.AWAKE)
			{
				mapView(view);
			}
			else if (evt == MediationEvent.DESTROYED)
			{
				unmapView(view);
			}
		}

		protected virtual void mapView(IView view)
		{
			var injector = injectionBinder.injector as Injector;
			if (!Injector.WasInjected(view))
			{
				injectionBinder.injector.Inject(view);
			}
			var binding = GetBinding(view.GetType()) as IMediationBinding;
			object[] types = binding == null ? null : binding.value as object[];
			if (types == null || types.Length == 0 || mediators.ContainsKey(view))
			{
				return;
			}
			var behaviour = view as MonoBehaviour;
			if (behaviour == null)
			{
				throw new MediationException(view + " has mediators bound but is not a MonoBehaviour", MediationExceptionType.VIEW_NOT_MONOBEHAVIOUR);
			}
			var values = new Dictionary<Type, object>();
			values[view.GetType()] = view;
			if (binding.abstraction != null)
			{
				values[binding.abstraction] = view;
			}
			var added = new List<Component>();
			mediators[view] = added;
			foreach (object type in types)
			{
				Component mediator = behaviour.gameObject.AddComponent((Type)type);
				added.Add(mediator);
				injector.InjectInto(mediator, values, true);
				var strangeMediator = mediator as Mediator;
				if (strangeMediator != null)
				{
					strangeMediator.PreRegister();
					strangeMediator.OnRegister();
				}
			}
		}

		protected virtual void unmapView(IView view)
		{
			List<Component> added;
			if (!mediators.TryGetValue(view, out added))
			{
				return;
			}
			mediators.Remove(view);
			foreach (Component mediator in added)
			{
				var strangeMediator = mediator as Mediator;
				if (strangeMediator != null)
				{
					strangeMediator.OnRemove();
				}
				injectionBinder.injector.Uninject(mediator);
				if (mediator != null)
				{
					UnityEngine.Object.Destroy(mediator);
				}
			}
		}
	}
}
