// Replaces StrangeIoC's strange.extensions.mediation.api: the view and mediation binder contracts,
// the mediation events and the exception thrown when a view finds no context.
using System;
using strange.framework.api;
using UnityEngine;

namespace strange.extensions.mediation.api
{
	public interface IView
	{
		/// When true, a view that finds no context throws.
		bool requiresContext { get; set; }
		/// Set once a context has taken the view.
		bool registeredWithContext { get; set; }
		/// When false, the view doesn't look for a context by itself.
		bool autoRegisterWithContext { get; set; }
	}

	public enum MediationEvent
	{
		/// The view is ready: inject it and give it its mediators.
		AWAKE,
		/// The view is going: its mediators are removed.
		DESTROYED,
	}

	public interface IMediationBinding : IBinding
	{
		new IMediationBinding Bind<T>();
		new IMediationBinding Bind(object key);
		new IMediationBinding To<T>();
		new IMediationBinding To(object value);
		new IMediationBinding ToName(object name);
		IMediationBinding ToMediator<T>();
		/// The mediators get the view as this type.
		IMediationBinding ToAbstraction<T>();
		Type abstraction { get; }
	}

	public interface IMediationBinder : IBinder
	{
		new IMediationBinding Bind<T>();
		IMediationBinding BindView<T>() where T : MonoBehaviour;
		void Trigger(MediationEvent evt, IView view);
	}

	public enum MediationExceptionType
	{
		/// A view found no context to register with.
		NO_CONTEXT,
		/// A view that is not a MonoBehaviour can't carry mediators.
		VIEW_NOT_MONOBEHAVIOUR,
	}

	public class MediationException : Exception
	{
		public MediationException(string message, MediationExceptionType exceptionType) : base(message)
		{
			type = exceptionType;
		}

		public MediationExceptionType type { get; private set; }
	}
}
