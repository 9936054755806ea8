/*
 * Tracks which of a set of states is active, driven by a state hash supplied by the caller. Update
 * runs the active state's OnStay only while the hash matches it. On a mismatch, LateUpdate runs
 * OnExit, looks up the new state by hash and runs its OnEnter. States are indexed by name hash and
 * by name for lookup.
 */
using System.Collections.Generic;

namespace Calratec.StateMachines
{
    public class StateMachine
    {
        protected StateMachineState ActiveState;
        protected readonly Dictionary<int, StateMachineState> StatesDict = new Dictionary<int, StateMachineState>();
        protected readonly List<StateMachineState> StatesList = new List<StateMachineState>();
        protected readonly Dictionary<string, StateMachineState> StatesNameDict = new Dictionary<string, StateMachineState>();

        public StateMachine(List<StateMachineState> stateList)
        {
            // Keeps the caller's list itself in place of the initializer's empty list; the
            // dictionaries are filled from it below.
            StatesList = stateList;

            // The first state becomes active; with an empty list, no state is active.
            if (stateList.Count > 0)
                ActiveState = stateList[0];

            foreach (var state in StatesList)
            {
                // Dictionary.Add throws on a duplicate key, so two states with the same name (or
                // hash) fail construction.
                StatesDict.Add(state.GetNameHash(),state);
                StatesNameDict.Add(state.GetName(),state);
            }
        }

        public StateMachine(List<StateMachineState> stateList, StateMachineState initialState)
        {
            StatesList = stateList;
            ActiveState = initialState;

            foreach (var state in StatesList)
            {
                StatesDict.Add(state.GetNameHash(), state);
                StatesNameDict.Add(state.GetName(), state);
            }
        }
        
        private bool IsInSameState(int stateHash)
        {
            return ActiveState.GetNameHash() == stateHash;
        }

        public void Update(int stateHash)
        {
            if (!IsInSameState(stateHash))
                return;

            ActiveState.OnStay();
        }

        public void LateUpdate(int stateHash)
        {
            if (IsInSameState(stateHash))
                return;

            ActiveState.OnExit();
            ActiveState = GetState(stateHash);
            ActiveState.OnEnter();
        }

        public StateMachineState GetState(int stateNameHash)
        {
            StateMachineState state;

            if(StatesDict.TryGetValue(stateNameHash, out state))
                return state;

            // An unknown key yields a new, unregistered state with an empty name, whose callbacks
            // do nothing.
            return new StateMachineState(string.Empty);
        }

        public StateMachineState GetState(string stateName)
        {
            StateMachineState state;

            if (StatesNameDict.TryGetValue(stateName, out state))
                return state;

            return new StateMachineState(string.Empty);
        }
    }

}
