/*
 * Pairs one GameState with enter, stay and exit callbacks that start as empty lambdas, so callers
 * can invoke them without null checks.
 */
using System;

namespace Beldetra.Conductor
{
    public class GameMachineState
    {
        private readonly GameState _state;

        public GameMachineState (GameState state)
        {
            _state = state;
            OnEnter = () => { };
            OnStay = () => { };
            OnExit = () => { };
        }

        public Action OnEnter;

        public Action OnExit;

        public Action OnStay;

        public GameState GetState()
        {
            return _state;
        }

        public override string ToString()
        {
            // Prints the enum name and its numeric value, e.g. a state X with value 3 gives "X :
            // 3".
            return "" + _state + " : " + (int) _state;
        }
    }
}
