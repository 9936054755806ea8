/*
 * On every Trigger, creates a fresh StubExampleMediator, injects it with the given view as its
 * MockExampleView, and calls PreRegister and then OnRegister. Bind and BindView only create
 * MediationBinding entries.
 */
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;

public class StubExampleMediationBinder : strange.framework.impl.Binder, IMediationBinder
{
	[Inject]
	public IInjectionBinder injectionBinder { get; set; }
	
	/// @return IMediationBinding
	new public IMediationBinding Bind<T>()
	{
		return base.Bind<T>() as IMediationBinding;
	}

	public IMediationBinding BindView<T>()
		where T : UnityEngine.MonoBehaviour
	{
		return base.Bind<T>() as IMediationBinding;
	}

	public override strange.framework.api.IBinding GetRawBinding()
	{
		return new MediationBinding(resolver);
	}

	public void Trigger(strange.extensions.mediation.api.MediationEvent evt, strange.extensions.mediation.api.IView view)
	{
	    StubExampleMediator mediator = new StubExampleMediator();
	    mediator.PreRegister();
	    // The view is bound only for the Inject call and unbound right after, so each Trigger
	    // injects only the view it was given.
	    injectionBinder.Bind<MockExampleView>().ToValue(view);
	    injectionBinder.injector.Inject(mediator);
	    injectionBinder.Unbind<MockExampleView>();
	    mediator.OnRegister();
	}
}
