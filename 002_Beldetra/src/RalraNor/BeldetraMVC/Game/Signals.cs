/*
 * One signal type per event, so each can be bound to its own command; only UpArrowButtonSignal
 * carries a value, a string payload.
 */
using strange.extensions.signal.impl;
using strange.extensions.command.impl;

namespace RalraNor.BeldetraMVC.Game
{
	public class StartSignal : Signal 
	{
		public StartSignal() : base() {}
	}

    public class DoManagementSignal : Signal
    {
        public DoManagementSignal() : base() { }
    }

    public class HelloButtonSignal : Signal
	{
		public HelloButtonSignal () : base () { }
	}

	public class WorldButtonSignal : Signal
	{
		public WorldButtonSignal() : base() { }
	}

	public class UpArrowButtonSignal : Signal<string>
	{
		public UpArrowButtonSignal() : base () { }
	}
}
