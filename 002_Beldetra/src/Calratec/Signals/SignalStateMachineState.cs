/*
 * Holds one state's name, its integer hash and the four signals SignalStateMachine dispatches:
 * enter, exit, stay, and stay with a float normalized time. Name and hash are fixed once built.
 * The parameterless constructor leaves the name "None" with hash 0, and the name-only constructor
 * uses hash 0.
 */
using strange.extensions.signal.impl;

namespace Calratec.Signals
{
    public class SignalStateMachineState
    {
        private readonly int _nameHash;
        /// <summary>
        /// The constructors that take a name overwrite this default, so "None" survives only with
        /// the parameterless constructor.
        /// </summary>
        private readonly string _name = "None";

        // enter state handler
        public Signal OnEnter = new Signal();

        // exit state handler
        public Signal OnExit = new Signal();

        // stay state handler
        public Signal OnStay = new Signal();

        // stay state with animation normalized time handler
        public Signal<float> OnStayNT = new Signal<float>();

        public SignalStateMachineState()
        {
        }

        public SignalStateMachineState(string name) : this(name, 0)
        {
        }

        public SignalStateMachineState(string name, int nameHash)
        {
            _name = name;
            _nameHash = nameHash;
        }

        public int GetNameHash()
        {
            return _nameHash;
        }

        public string GetName()
        {
            return _name;
        }

        /// <summary>
        ///     Returns name and hash of the state.
        /// </summary>
        public override string ToString()
        {
            return _name + " : " + _nameHash;
        }

        public bool IsState(int nameHash)
        {
            return _nameHash == nameHash;
        }

        /// <summary>
        /// Passes the stored hash through PrimitivesMaths.FloorIntLessThan7Digits and returns the
        /// result, leaving the state's own hash unchanged.
        /// </summary>
        public int GetAnyStateHash()
        {
            return PrimitivesMaths.FloorIntLessThan7Digits(_nameHash);
        }
    }
}
