// Replaces StrangeIoC's contexts (strange.extensions.context.impl): Context, CrossContext,
// MVCSContext and ContextView. A context made with its view adds its core parts, then (unless its
// flags say otherwise) makes them, maps its bindings, runs postBindings (where an MVCSContext also takes
// the views under its view that haven't added themselves) and launches. The first
// context made is Context.firstContext; when it goes, the oldest context still alive takes its
// place. Every CrossContext shares one bridge for the bindings marked CrossContext(); the bridge
// outlives the contexts that filled it, unless the engine was reset (every context's view gone
// without its OnDestroy).
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.implicitBind.api;
using strange.extensions.implicitBind.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.sequencer.api;
using strange.extensions.sequencer.impl;
using strange.framework.impl;
using UnityEngine;

namespace strange.extensions.context.impl
{
	public class Context : Binder, IContext
	{
		public static IContext firstContext;

		static readonly List<Context> live = new List<Context>();

		bool launchManually;
		bool removed;

		public Context()
		{
		}

		public Context(object view) : this(view, ContextStartupFlags.AUTOMATIC)
		{
		}

		public Context(object view, bool autoMapping) : this(view, autoMapping ? ContextStartupFlags.AUTOMATIC : ContextStartupFlags.MANUAL_MAPPING)
		{
		}

		public Context(object view, ContextStartupFlags flags)
		{
			forgetWiped();
			if (firstContext == null)
			{
				firstContext = this;
			}
			live.Add(this);
			launchManually = (flags & ContextStartupFlags.MANUAL_LAUNCH) != 0;
			SetContextView(view);
			addCoreComponents();
			if ((flags & ContextStartupFlags.MANUAL_MAPPING) == 0)
			{
				Start();
			}
		}

		/// The MonoBehaviour (or other object) this context was made for.
		public object contextView { get; set; }

		public virtual IContext SetContextView(object view)
		{
			contextView = view;
			return this;
		}

		public virtual object GetContextView()
		{
			return contextView;
		}

		public virtual IContext Start()
		{
			instantiateCoreComponents();
			mapBindings();
			postBindings();
			if (!launchManually)
			{
				Launch();
			}
			return this;
		}

		public virtual void Launch()
		{
		}

		/// Binds the context's core parts.
		protected virtual void addCoreComponents()
		{
		}

		/// Makes the core parts bound in addCoreComponents.
		protected virtual void instantiateCoreComponents()
		{
		}

		/// The game's bindings.
		protected virtual void mapBindings()
		{
		}

		/// Runs after mapBindings, before Launch.
		protected virtual void postBindings()
		{
		}

		public virtual void AddView(object view)
		{
		}

		public virtual void RemoveView(object view)
		{
		}

		public virtual object GetComponent<T>()
		{
			return GetComponent<T>(null);
		}

		public virtual object GetComponent<T>(object name)
		{
			return null;
		}

		public override void OnRemove()
		{
			if (removed)
			{
				return;
			}
			removed = true;
			live.Remove(this);
			if (firstContext == this)
			{
				firstContext = live.Count > 0 ? live[0] : null;
			}
		}

		/// Contexts whose view the engine destroyed without an OnDestroy (a reset of the engine)
		/// are dropped; if none is left, so is the cross-context bridge.
		static void forgetWiped()
		{
			int before = live.Count;
			live.RemoveAll(c =>
			{
				var view = c.contextView as Object;
				return !ReferenceEquals(view, null) && view == null;
			});
			if (live.Count == before)
			{
				return;
			}
			var first = firstContext as Context;
			if (first != null && !live.Contains(first))
			{
				firstContext = live.Count > 0 ? live[0] : null;
			}
			if (live.Count == 0)
			{
				CrossContext.bridge = null;
			}
		}
	}

	public class CrossContext : Context
	{
		/// The bindings every context shares.
		internal static IInjectionBinder bridge;

		public CrossContext() : base()
		{
		}

		public CrossContext(object view) : base(view)
		{
		}

		public CrossContext(object view, ContextStartupFlags flags) : base(view, flags)
		{
		}

		public CrossContext(object view, bool autoMapping) : base(view, autoMapping)
		{
		}

		public ICrossContextInjectionBinder injectionBinder { get; set; }

		protected override void addCoreComponents()
		{
			base.addCoreComponents();
			if (injectionBinder == null)
			{
				injectionBinder = new CrossContextInjectionBinder();
			}
			if (injectionBinder.CrossContextBinder == null)
			{
				if (bridge == null)
				{
					bridge = new InjectionBinder();
				}
				injectionBinder.CrossContextBinder = bridge;
			}
		}

		public override object GetComponent<T>(object name)
		{
			if (injectionBinder != null && injectionBinder.GetBinding<T>(name) != null)
			{
				return injectionBinder.GetInstance<T>(name);
			}
			return null;
		}

		public override void OnRemove()
		{
			base.OnRemove();
			if (injectionBinder != null)
			{
				injectionBinder.OnRemove();
			}
		}
	}

	/// A context with a command binder, an event dispatcher, a mediation binder, a sequencer and
	/// an implicit binder, each bound in its injector, as are the injector itself
	/// (IInjectionBinder, IInstanceProvider), the context (ContextKeys.CONTEXT) and its view's
	/// GameObject (ContextKeys.CONTEXT_VIEW). Views added before it has started are kept and
	/// mediated in postBindings, with the views under its view that haven't added themselves, which then
	/// injects the ContextView itself.
	public class MVCSContext : CrossContext
	{
		readonly List<object> viewCache = new List<object>();
		bool mediating;

		public MVCSContext() : base()
		{
		}

		public MVCSContext(MonoBehaviour view) : base(view)
		{
		}

		public MVCSContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
		{
		}

		public MVCSContext(MonoBehaviour view, bool autoMapping) : base(view, autoMapping)
		{
		}

		public ICommandBinder commandBinder { get; set; }
		public IEventDispatcher dispatcher { get; set; }
		public IMediationBinder mediationBinder { get; set; }
		public IImplicitBinder implicitBinder { get; set; }
		public ISequencer sequencer { get; set; }

		object viewBehaviour;

		/// <summary>
		/// The context view is the GameObject of the MonoBehaviour the context was made with; the
		/// MonoBehaviour itself is injected once the context has started.
		/// </summary>
		public override IContext SetContextView(object view)
		{
			viewBehaviour = view;
			var behaviour = view as Component;
			contextView = behaviour != null ? behaviour.gameObject : view;
			return this;
		}

		protected override void addCoreComponents()
		{
			base.addCoreComponents();
			injectionBinder.Bind<IInstanceProvider>().Bind<IInjectionBinder>().ToValue(injectionBinder);
			injectionBinder.Bind<IContext>().ToValue(this).ToName(ContextKeys.CONTEXT);
			var view = contextView as GameObject;
			if (view != null)
			{
				injectionBinder.Bind<GameObject>().ToValue(view).ToName(ContextKeys.CONTEXT_VIEW);
			}
			injectionBinder.Bind<ICommandBinder>().To<CommandBinder>().ToSingleton();
			injectionBinder.Bind<IEventDispatcher>().To<EventDispatcher>().ToSingleton().ToName(ContextKeys.CONTEXT_DISPATCHER);
			injectionBinder.Bind<IMediationBinder>().To<MediationBinder>().ToSingleton();
			injectionBinder.Bind<ISequencer>().To<EventSequencer>().ToSingleton();
			injectionBinder.Bind<IImplicitBinder>().To<ImplicitBinder>().ToSingleton();
		}

		protected override void instantiateCoreComponents()
		{
			base.instantiateCoreComponents();
			if (contextView == null)
			{
				throw new ContextException("MVCSContext requires a ContextView of type MonoBehaviour", ContextExceptionType.NO_CONTEXT_VIEW);
			}
			commandBinder = injectionBinder.GetInstance<ICommandBinder>();
			dispatcher = injectionBinder.GetInstance<IEventDispatcher>(ContextKeys.CONTEXT_DISPATCHER);
			mediationBinder = injectionBinder.GetInstance<IMediationBinder>();
			sequencer = injectionBinder.GetInstance<ISequencer>();
			implicitBinder = injectionBinder.GetInstance<IImplicitBinder>();
			var triggers = dispatcher as ITriggerProvider;
			if (triggers != null)
			{
				triggers.AddTriggerable(commandBinder as ITriggerable);
				triggers.AddTriggerable(sequencer as ITriggerable);
			}
		}

		protected override void postBindings()
		{
			mediating = true;
			mediateViewCache();
			mediateUnaddedViews();
			injectionBinder.injector.Inject(viewBehaviour ?? contextView);
		}

		public override void Launch()
		{
			dispatcher.Dispatch(ContextEvent.START);
		}

		public override void AddView(object view)
		{
			if (mediating && mediationBinder != null)
			{
				mediationBinder.Trigger(MediationEvent.AWAKE, view as IView);
			}
			else if (!viewCache.Contains(view))
			{
				viewCache.Add(view);
			}
		}

		public override void RemoveView(object view)
		{
			viewCache.Remove(view);
			if (mediationBinder != null)
			{
				mediationBinder.Trigger(MediationEvent.DESTROYED, view as IView);
			}
		}

		/// Injects and mediates the views added before the context started.
		protected virtual void mediateViewCache()
		{
			if (mediationBinder == null)
			{
				throw new ContextException("MVCSContext cannot mediate views without a mediationBinder", ContextExceptionType.NO_MEDIATION_BINDER);
			}
			object[] cached = viewCache.ToArray();
			viewCache.Clear();
			foreach (object view in cached)
			{
				mediationBinder.Trigger(MediationEvent.AWAKE, view as IView);
			}
		}

		/// Injects and mediates the views under the context view that haven't added themselves,
		/// those on inactive objects, which get no Awake, and those that found no started context
		/// in theirs: StrangeIoC takes every view under its ContextView, inactive ones included,
		/// when the context starts.
		protected virtual void mediateUnaddedViews()
		{
			var root = contextView as GameObject;
			if (root == null)
			{
				return;
			}
			foreach (Component component in root.GetComponentsInChildren(typeof(IView), true))
			{
				var view = (IView)component;
				if (view.registeredWithContext)
				{
					continue;
				}
				var ownView = view as View;
				if (ownView != null)
				{
					ownView.register(this, ownView);
				}
				else
				{
					view.registeredWithContext = true;
					AddView(view);
				}
			}
		}

		public override void OnRemove()
		{
			base.OnRemove();
			if (commandBinder != null)
			{
				commandBinder.OnRemove();
			}
		}
	}

	public class ContextView : MonoBehaviour, IContextView
	{
		public IContext context { get; set; }

		/// The context goes with its view.
		protected virtual void OnDestroy()
		{
			if (context != null)
			{
				context.OnRemove();
			}
		}
	}
}
