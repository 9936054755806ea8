/*
 * Keeps one active MovementState, chosen by a HandMovementStates key, and forwards joypad input,
 * mouse points and per-frame ticks to it. States are registered once into a dictionary. SetState
 * runs the old state's OnExit and the new state's OnEnter, while SetStateBypass skips the exit. A
 * key with no registered state leaves no active state, so input and ticks are ignored while
 * CurrentState still reports that key.
 */
using System.Collections.Generic;

using UnityEngine;

namespace Beldetra.CockpitSimulator
{
    public class HandMovementStateMachine
    {
        HandMovementStates _currentState;
        public HandMovementStates CurrentState
        {
            get
            {
                return _currentState;
            }
        }

        MovementState _activeState;
        Dictionary<HandMovementStates, MovementState> _statesDictionary;

        public HandMovementStateMachine()
        {
            _statesDictionary = new Dictionary<HandMovementStates, MovementState>();
        }

        public void Input(Vector2 joypad)
        {
            if (_activeState != null)
            {
                _activeState.Input(joypad);
            }
        }

        public void MousePosition(Vector3 position)
        {
            if (_activeState != null)
            {
                _activeState.MousePosition(position);
            }
        }

        public void Update()
        {
            if (_activeState != null)
            {
                _activeState.OnStay();
            }
        }

        public void SetStateBypass(HandMovementStates newState)
        {
            _currentState = newState;
            _statesDictionary.TryGetValue(newState, out _activeState);

            if (_activeState != null)
            {
                _activeState.OnEnter();
            }
        }

        /// <summary>
        /// Setting the state that is already active still runs OnExit and then OnEnter, which
        /// restarts the timer of a move state.
        /// </summary>
        public void SetState(HandMovementStates newState)
        {
            if (_activeState != null)
            {
                _activeState.OnExit();
            }

            _currentState = newState;
            _statesDictionary.TryGetValue(newState, out _activeState);

            if (_activeState != null)
            {
                _activeState.OnEnter();
            }
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if a state with the same key is already
        /// registered.
        /// </summary>
        public void RegesterMovementState(MovementState stateToAdd)
        {
            _statesDictionary.Add(stateToAdd.State, stateToAdd);
        }
    }
}
