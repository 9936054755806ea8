/*
 * Base class for states tied to a Mecanim animator state through the hash of its full path name.
 * The machine hands in itself and the context when the state is added, then calls begin, reason,
 * update and end.
 */
using UnityEngine;

namespace Prime31.StateKit
{
	public abstract class SKMecanimState<T>
	{
		internal int mecanimStateHash;
		protected ISkMecanimStateMachine<T> _machine;
		protected T _context;

		public SKMecanimState() {}

		public SKMecanimState( string mecanimStateName ) : this( Animator.StringToHash( mecanimStateName ) ) {}

		public SKMecanimState( int mecanimStateHash )
		{
			this.mecanimStateHash = mecanimStateHash;
		}

		internal void setMachineAndContext( ISkMecanimStateMachine<T> machine, T context )
		{
			_machine = machine;
			_context = context;
			onInitialized();
		}

		public virtual void onInitialized() {}

		public virtual void begin() {}

		public virtual void reason() {}

		public virtual void update( float deltaTime, AnimatorStateInfo stateInfo ) {}

		public virtual void end() {}
	}
}
