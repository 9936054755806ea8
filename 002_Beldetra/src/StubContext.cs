using System;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.implicitBind.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.sequencer.api;
using strange.extensions.sequencer.impl;
using strange.extensions.signal.api;
using strange.extensions.signal.impl;
using strange.framework.api;
using strange.framework.impl;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Test context that keeps CrossContext's injection setup but binds SignalCommandBinder and
/// StubExampleMediationBinder in place of the usual command and mediation binders.
/// </summary>
public class StubContext : CrossContext
{

	/// <summary>
	/// Static, so every StubContext shares one view cache until mediateViewCache replaces it.
	/// </summary>
	protected static ISemiBinding viewCache = new SemiBinding();

	public StubContext () : base ()
	{
	}

	public StubContext (MonoBehaviour view) : base(view)
	{
	}

	public StubContext (object view) : base(view)
	{
	}

	public StubContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
	{
	}

	public StubContext(MonoBehaviour view, bool autoMapping) : base(view, autoMapping)
	{
	}

	public StubContext(object view, bool autoMapping) : base(view, autoMapping)
	{
	}

	/// <summary>
	/// Accepts any object as the context view; instantiateCoreComponents rejects only a null one.
	/// </summary>
	public override IContext SetContextView(object view)
	{
		contextView = view;
		return this;
	}

	public void DoContext()
	{
		// Reads both binders again from the injector, so these properties match whatever is bound
		// at the time of the call.
		commandBinder = injectionBinder.GetInstance<ICommandBinder>();
		mediationBinder = injectionBinder.GetInstance<IMediationBinder>();
	}

	override public void AddView(object view)
	{
		// Views are mediated at once as AWAKE and never go into the view cache.
		mediationBinder.Trigger(MediationEvent.AWAKE, view as IView);
	}

	/// Get/Set the CommandBinder for this context.
	/// 
	/// This is made public in case a different binder is required.
	/// You can use this approach, or optionally map the ICommandBinder interface
	/// to your own instance on the contextView.
	public ICommandBinder commandBinder { get; set; }

	/// Get/Set the dispatcher for this context.
	/// 
	/// This is made public in case a different dispatcher is required.
	/// You can use this approach, or optionally map the IEventDispatcher interface
	/// to your own instance on the contextView.
	public IEventDispatcher dispatcher { get; set; }

	/// Get/Set the MediationBinder
	/// 
	/// This is made public in case a different binder is required.
	/// You can use this approach, or optionally map the IMediationBinder interface
	/// to your own instance on the contextView.
	public IMediationBinder mediationBinder { get; set; }

	/// Get/Set the ImplicitBinder
	/// 
	/// This is made public in case a different binder is required.
	/// To disable implicit binding on this context (not generally recommended, but there you go),
	/// implement your own IImplicitBinder that does nothing and inject it here.
	public IImplicitBinder implicitBinder { get; set; }

	/// Get/Set the Sequencer.
	/// 
	/// This is made public in case a different sequencer is required.
	public ISequencer sequencer{get;set;}

	/// <summary>
	/// Map all required Core components.
	/// 
	/// Must be called after the contextView has been resolved.
	/// </summary>
	protected override void addCoreComponents()
	{
		// The base bindings come first, so the Unbind calls below can replace its command and
		// mediation binders.
		base.addCoreComponents();
		// One value binding serves both IInstanceProvider and IInjectionBinder, so both resolve to
		// this context's injector.
		injectionBinder.Bind<IInstanceProvider>().Bind<IInjectionBinder>().ToValue(injectionBinder);
		// Unbinding first makes the SignalCommandBinder replace any existing ICommandBinder
		// binding.
		injectionBinder.Unbind<ICommandBinder>();
		injectionBinder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
		injectionBinder.Bind<IEventDispatcher>().To<EventDispatcher>().ToSingleton().ToName(ContextKeys.CONTEXT_DISPATCHER);
		injectionBinder.Bind<ISequencer>().To<EventSequencer>().ToSingleton();
		injectionBinder.Unbind<IMediationBinder>();
		// Every view mediated by this context goes through the stub binder, which always builds a
		// StubExampleMediator.
		injectionBinder.Bind<IMediationBinder>().To<StubExampleMediationBinder>().ToSingleton();
	}

	/// <summary>
	/// Instantiate all core components.
	/// 
	/// Globally-scoped bindings must be instantiated first,
	/// then instantiate components flagged "ToSingleton" in this Context.
	/// (There's really no good reason to bind anything other than
	/// globals and Singletons in a Context, but that's a team decision.)
	/// 
	/// This method must be overridden if any different or extra core components are added.
	/// </summary>
	protected override void instantiateCoreComponents()
	{
		base.instantiateCoreComponents();

		// Checked after the base call; with a null view this throws before any binder is fetched.
		if (contextView == null)
		{
			throw new ContextException("MVCSContext requires a ContextView of type MonoBehaviour", ContextExceptionType.NO_CONTEXT_VIEW);
		}

		commandBinder = injectionBinder.GetInstance<ICommandBinder>();
		// The name must match the ToName key used in addCoreComponents, or this lookup does not
		// find the singleton dispatcher.
		dispatcher = injectionBinder.GetInstance<IEventDispatcher>(ContextKeys.CONTEXT_DISPATCHER);
		mediationBinder = injectionBinder.GetInstance<IMediationBinder>();
		// The command binder and the sequencer are then added as triggerables of the context
		// dispatcher, so its events reach both.
		sequencer = injectionBinder.GetInstance<ISequencer>();

		((ITriggerProvider)dispatcher).AddTriggerable(commandBinder as ITriggerable);
		((ITriggerProvider)dispatcher).AddTriggerable(sequencer as ITriggerable);
	}

	/// <summary>
	/// Triggers any commands that must run on startup.
	/// 
	/// These commands were mapped earlier.
	/// </summary>
	protected override void postBindings()
	{
	}

	public override void Launch()
	{
		// Needs instantiateCoreComponents to have set dispatcher; a null dispatcher here throws
		// NullReferenceException.
		dispatcher.Dispatch(ContextEvent.START);
	}

	/// <summary>
	/// A convenience method for inspecting the bindings of a context.
	/// </summary>
	public override object GetComponent<T>()
	{
		return GetComponent<T>(null);
	}
	
	public override object GetComponent<T>(object name)
	{
		// Looks up the binding first, so an unbound type or name gives null instead of an
		// instance.
		IInjectionBinding binding = injectionBinder.GetBinding<T>(name);
		if (binding != null)
		{
			return injectionBinder.GetInstance<T>(name);
		}
		return null;
	}

	#region Cleaning
	public override void RemoveView(object view)
	{
		mediationBinder.Trigger(MediationEvent.DESTROYED, view as IView);
	}

	/// <summary>
	/// Hold a reference to a view for injection. Cache at the point at which the view is known to be complete and injectable.
	/// 
	/// Override this method to create specific caching strategies on a per-project basis
	/// 
	/// @param view the `UnityEngine.MonoBehaviour` to cache
	/// </summary>
	virtual protected void cacheView(MonoBehaviour view)
	{
		// The first cached view switches the shared binding to MANY, so it can hold several views.
		if(viewCache.constraint.Equals(BindingConstraintType.ONE))
		{
			viewCache.constraint = BindingConstraintType.MANY;
		}
		viewCache.Add(view);
	}

	/// <summary>
	/// Inject and mediate all views in the view cache
	/// </summary>
	virtual protected void mediateViewCache()
	{
		if(mediationBinder == null)
		{
			throw new ContextException("MVCSContext cannot mediate views without a mediationBinder", ContextExceptionType.NO_MEDIATION_BINDER);
		}
		// Null when the cache holds no array; the method then returns early and leaves the cache
		// as it is.
		object[] cache = viewCache.value as object[];
		if(cache == null)
		{
			return;
		}
		for(int a = 0, aa = cache.Length; a < aa; a++)
		{
			mediationBinder.Trigger(MediationEvent.AWAKE, cache[a] as IView);
		}
		// Reset only after every cached view has been triggered, so an exception part way leaves
		// the cache in place.
		viewCache = new SemiBinding();
	}

	public override void OnRemove()
	{
		base.OnRemove();
		// The command binder is cleaned up after the base removal.
		commandBinder.OnRemove();
	}
	#endregion
	
}
