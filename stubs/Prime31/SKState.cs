// Stands in for Prime31 StateKit's SKState<T>: the state class SKStateMachine<T> holds; the machine
// gives it itself and the context, then calls begin, reason and update, and end on a change.
namespace Prime31.StateKit
{
	public abstract class SKState<T>
	{
		protected SKStateMachine<T> _machine;
		protected T _context;

		public SKState()
		{
		}

		/// <summary>
		/// Calls onInitialized last, so it can already use _machine and _context.
		/// </summary>
		internal void setMachineAndContext(SKStateMachine<T> machine, T context)
		{
			_machine = machine;
			_context = context;
			onInitialized();
		}

		public virtual void onInitialized() { }

		public virtual void begin() { }

		public virtual void reason() { }

		public abstract void update(float deltaTime);

		public virtual void end() { }
	}
}
