/*
 * Drives Mecanim-linked states for one context object and, in lateUpdate, also follows the
 * animator itself: when layer 0 reports a state hash that a registered state claims, it switches
 * to that state. States are registered by both type and Mecanim hash, so either ChangeState<R> or
 * the animator can select the current state. Update runs the current state's reason and update
 * only while the animator is in that state, or when the state's hash is 0.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31.StateKit
{
	public sealed class DynamicMecanimStateMachine<T> : ISkMecanimStateMachine<T>
	{
		private readonly T _context;
		private readonly Dictionary<int, SKMecanimState<T>> _hashStates = new Dictionary<int, SKMecanimState<T>>();
		private readonly Dictionary<Type, SKMecanimState<T>> _states = new Dictionary<Type, SKMecanimState<T>>();

		public event Action onStateChanged;

		public Animator Animator { get; set; }

		public SKMecanimState<T> CurrentState { get; private set; }

		public DynamicMecanimStateMachine( Animator animator, T context, SKMecanimState<T> initialState )
		{
			Animator = animator;
			_context = context;

			AddState( initialState );
			CurrentState = initialState;
			CurrentState.begin();
		}

		public void AddState( SKMecanimState<T> state )
		{
			state.setMachineAndContext( this, _context );
			// Both Add calls throw on a repeated type or hash, so two states that share a hash,
			// such as two with hash 0, cannot both be registered.
			_states.Add( state.GetType(), state );
			_hashStates.Add( state.mecanimStateHash, state );
		}

		public void Update( float deltaTime )
		{
			var stateInfo = Animator.GetCurrentAnimatorStateInfo( 0 );

			if( CurrentState.mecanimStateHash == 0 || stateInfo.fullPathHash == CurrentState.mecanimStateHash )
			{
				var stateBeforeReason = CurrentState;
				CurrentState.reason();

				// If reason switched state, update is skipped for this frame.
				if( stateBeforeReason == CurrentState )
					CurrentState.update( deltaTime, stateInfo );
			}
		}

		public R ChangeState<R>() where R : SKMecanimState<T>
		{
			var newType = typeof( R );
			if( CurrentState.GetType() == newType )
				return CurrentState as R;

			CurrentState.end();
			CurrentState = _states[newType];
			CurrentState.begin();

			if( onStateChanged != null )
				onStateChanged();

			return CurrentState as R;
		}

		public void lateUpdate( float deltaTime )
		{
			dynamicStateChange( 0 );
		}

		// follows the animator: switches to the state registered for the animator's current state
		private void dynamicStateChange( int layerIndex )
		{
			var stateInfo = Animator.GetCurrentAnimatorStateInfo( layerIndex );
			SKMecanimState<T> matchingState;

			if( stateInfo.fullPathHash != CurrentState.mecanimStateHash && _hashStates.TryGetValue( stateInfo.fullPathHash, out matchingState ) )
			{
				CurrentState.end();
				CurrentState = matchingState;
				CurrentState.begin();

				if( onStateChanged != null )
					onStateChanged();
			}
		}
	}
}
