// Replaces StrangeIoC's sequencer (strange.extensions.sequencer): contexts bind and hook up an
// ISequencer, but the game binds no event sequence to it, so it holds none and lets every event pass.
using strange.extensions.dispatcher.api;
using strange.extensions.sequencer.api;

namespace strange.extensions.sequencer.api
{
	public interface ISequencer
	{
	}
}

namespace strange.extensions.sequencer.impl
{
	public class EventSequencer : ISequencer, ITriggerable
	{
		public bool Trigger(object key, object data)
		{
			return true;
		}
	}
}
