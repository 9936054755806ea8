/*
 * Runs one current state chosen by type, calling its reason and update each frame while layer 0 of
 * the animator is in that state's Mecanim state. States must be added before ChangeState<R>
 * selects them. A change ends the old state, begins the new one and raises onStateChanged.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31.StateKit
{
	public sealed class SKMecanimStateMachine<T> : ISkMecanimStateMachine<T>
	{
		private readonly T _context;
		private SKMecanimState<T> _currentState;
		private readonly Dictionary<Type, SKMecanimState<T>> _states = new Dictionary<Type, SKMecanimState<T>>();

		public event Action onStateChanged;

		public SKMecanimState<T> CurrentState
		{
			get { return _currentState; }
		}

		public Animator Animator { get; set; }

		public SKMecanimStateMachine( Animator animator, T context, SKMecanimState<T> initialState )
		{
			Animator = animator;
			_context = context;

			AddState( initialState );
			_currentState = initialState;
			_currentState.begin();
		}

		public void AddState( SKMecanimState<T> state )
		{
			state.setMachineAndContext( this, _context );
			// Indexing by type replaces an earlier state of the same type instead of throwing.
			_states[state.GetType()] = state;
		}

		public void Update( float deltaTime )
		{
			var stateInfo = Animator.GetCurrentAnimatorStateInfo( 0 );

			// only run the state logic while the animator is in the matching state
			if( _currentState.mecanimStateHash == 0 || stateInfo.fullPathHash == _currentState.mecanimStateHash )
			{
				var stateBeforeReason = _currentState;
				_currentState.reason();

				// If reason switched state, the new state's update waits until the next frame.
				if( stateBeforeReason == _currentState )
					_currentState.update( deltaTime, stateInfo );
			}
		}

		public R ChangeState<R>() where R : SKMecanimState<T>
		{
			var newType = typeof( R );
			if( _currentState.GetType() == newType )
				return _currentState as R;

			_currentState.end();
			_currentState = _states[newType];
			_currentState.begin();

			if( onStateChanged != null )
				onStateChanged();

			return _currentState as R;
		}
	}
}
