// Replaces StrangeIoC's event dispatcher (strange.extensions.dispatcher): a context's dispatcher
// hands each event it dispatches to its triggerables, the command binder and the sequencer, in
// the order they were added.
using System.Collections.Generic;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace strange.extensions.dispatcher.api
{
	public interface IDispatcher
	{
		void Dispatch(object eventType);
		void Dispatch(object eventType, object data);
	}

	public interface ITriggerable
	{
		/// Reacts to an event; false stops the dispatcher from handing it on.
		bool Trigger(object key, object data);
	}

	public interface ITriggerProvider
	{
		void AddTriggerable(ITriggerable target);
		void RemoveTriggerable(ITriggerable target);
	}
}

namespace strange.extensions.dispatcher.eventdispatcher.api
{
	public interface IEventDispatcher : IDispatcher
	{
	}
}

namespace strange.extensions.dispatcher.eventdispatcher.impl
{
	public class EventDispatcher : IEventDispatcher, ITriggerProvider
	{
		readonly List<ITriggerable> triggerables = new List<ITriggerable>();

		public void AddTriggerable(ITriggerable target)
		{
			if (target != null && !triggerables.Contains(target))
			{
				triggerables.Add(target);
			}
		}

		public void RemoveTriggerable(ITriggerable target)
		{
			triggerables.Remove(target);
		}

		public void Dispatch(object eventType)
		{
			Dispatch(eventType, null);
		}

		public void Dispatch(object eventType, object data)
		{
			foreach (ITriggerable target in triggerables.ToArray())
			{
				if (!target.Trigger(eventType, data))
				{
					return;
				}
			}
		}
	}
}
