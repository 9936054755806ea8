// Replaces StrangeIoC's strange.extensions.context.api: the context contract, the keys of a
// context's own bindings, its start-up flags and events, and its exception.
using System;

namespace strange.extensions.context.api
{
	public interface IContext
	{
		/// Maps the bindings and launches, unless the start-up flags say otherwise.
		IContext Start();
		void Launch();
		IContext SetContextView(object view);
		object GetContextView();
		/// Injects a view and gives it its mediators, now or once the context has started.
		void AddView(object view);
		void RemoveView(object view);
		/// The context's ContextView is going.
		void OnRemove();
	}

	public interface IContextView
	{
		IContext context { get; set; }
	}

	/// Names of the bindings every MVCSContext makes for itself.
	public enum ContextKeys
	{
		/// The IContext.
		CONTEXT,
		/// The GameObject of the ContextView.
		CONTEXT_VIEW,
		/// The context's IEventDispatcher.
		CONTEXT_DISPATCHER,
	}

	public enum ContextEvent
	{
		/// Dispatched by Launch.
		START,
	}

	[Flags]
	public enum ContextStartupFlags
	{
		/// Map the bindings and launch as soon as the context is made.
		AUTOMATIC = 0,
		/// Wait for Start() to map the bindings.
		MANUAL_MAPPING = 1,
		/// Wait for Launch().
		MANUAL_LAUNCH = 2,
	}

	public enum ContextExceptionType
	{
		NO_CONTEXT_VIEW,
		NO_MEDIATION_BINDER,
	}

	public class ContextException : Exception
	{
		public ContextException(string message, ContextExceptionType exceptionType) : base(message)
		{
			type = exceptionType;
		}

		public ContextExceptionType type { get; private set; }
	}
}
