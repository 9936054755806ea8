/*
 * Runs one current state chosen by type, with no animator involved. Each update adds the frame
 * time to elapsedTimeInState, then calls the state's reason and update. changeState<R> ends the
 * old state, keeps it in previousState, begins the new one and resets the timer to zero.
 */
using System;
using System.Collections.Generic;

namespace Prime31.StateKit
{
	public sealed class SKStateMachine<T>
	{
		protected T _context;

		public SKState<T> previousState;
		public float elapsedTimeInState;

		private SKState<T> _currentState;
		private Dictionary<Type, SKState<T>> _states = new Dictionary<Type, SKState<T>>();

		public event Action onStateChanged;

		public SKState<T> currentState
		{
			get { return _currentState; }
		}

		public SKStateMachine( T context, SKState<T> initialState )
		{
			_context = context;

			addState( initialState );
			_currentState = initialState;
			_currentState.begin();
		}

		public void addState( SKState<T> state )
		{
			state.setMachineAndContext( this, _context );
			_states[state.GetType()] = state;
		}

		public void update()
		{
			update( 0f );
		}

		public void update( float deltaTime )
		{
			elapsedTimeInState += deltaTime;
			_currentState.reason();
			// Unlike the Mecanim machines, update still runs when reason has just switched state,
			// so the new state gets this frame's update.
			_currentState.update( deltaTime );
		}

		public R changeState<R>() where R : SKState<T>
		{
			var newType = typeof( R );
			if( _currentState.GetType() == newType )
				return _currentState as R;

			if( _currentState != null )
				_currentState.end();

			previousState = _currentState;
			_currentState = _states[newType];
			_currentState.begin();
			elapsedTimeInState = 0f;

			if( onStateChanged != null )
				onStateChanged();

			return _currentState as R;
		}
	}
}
