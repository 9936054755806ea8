/*
 * Tracks one active state among states keyed by an integer hash and by name, and fires each
 * state's signals as hashes are reported. Update(hash) dispatches OnStay only while the hash
 * matches the active state. LateUpdate(hash) handles a change by firing the old state's OnExit and
 * the new state's OnEnter. StartTransition and EndTransition split that change across two calls:
 * the new state enters at once, and the old one exits only when EndTransition runs. A lookup by an
 * unknown hash or name returns a fresh, unregistered state rather than throwing.
 */
using System.Collections.Generic;

namespace Calratec.Signals
{
    public class SignalStateMachine
    {
        /// <summary>
        /// Must be set before any Update, LateUpdate or transition call, because each of them reads
        /// its hash.
        /// </summary>
        protected SignalStateMachineState ActiveState;
        /// <summary>
        /// Holds the state left by StartTransition so that EndTransition can fire its OnExit later.
        /// </summary>
        private SignalStateMachineState TransitionState;

        protected readonly Dictionary<int, SignalStateMachineState> StatesDict =
            new Dictionary<int, SignalStateMachineState>();

        protected readonly List<SignalStateMachineState> StatesList = new List<SignalStateMachineState>();

        protected readonly Dictionary<string, SignalStateMachineState> StatesNameDict =
            new Dictionary<string, SignalStateMachineState>();

        public SignalStateMachine(List<SignalStateMachineState> stateList)
        {
            // The caller's list replaces the initialised one, so later changes to that list show
            // in StatesList but not in the two dictionaries.
            StatesList = stateList;
            if (stateList.Count > 0)
                ActiveState = stateList[0];

            foreach (var item in StatesList)
            {
                // Dictionary.Add throws on a duplicate key. States made with the name-only
                // constructor all have hash 0, so two of them in one list collide here.
                StatesDict.Add(item.GetNameHash(), item);
                StatesNameDict.Add(item.GetName(), item);
            }
        }

        public SignalStateMachine(List<SignalStateMachineState> stateList, SignalStateMachineState initialState)
        {
            StatesList = stateList;
            // The initial state does not have to be in the list or in the dictionaries.
            ActiveState = initialState;

            foreach (var item in StatesList)
            {
                StatesDict.Add(item.GetNameHash(), item);
                StatesNameDict.Add(item.GetName(), item);
            }
        }

        protected bool IsInSameState(int stateHash)
        {
            return ActiveState.GetNameHash() == stateHash;
        }

        [UnityMessage]
        public void Update(int stateHash)
        {
            if (!IsInSameState(stateHash))
                return;
            ActiveState.OnStay.Dispatch();
        }

        public void Update(int stateHash, float normialisedTime)
        {
            if (!IsInSameState(stateHash))
                return;
            ActiveState.OnStayNT.Dispatch(normialisedTime);
        }

        public void UpdateTransition(int stateHashFrom, int stateHashTo)
        {
            // Fires the "from" state's OnStay without checking the active state, then fires the
            // "to" state's OnStay only if that state is active, which it is after
            // StartTransition(to).
            GetState(stateHashFrom)
                .OnStay.Dispatch();
            Update(stateHashTo);
        }

        public void UpdateTransition(int stateHashFrom, int stateHashTo, float normalizedTime)
        {
            GetState(stateHashFrom)
                .OnStayNT.Dispatch(normalizedTime);
            Update(stateHashTo, normalizedTime);
        }

        [UnityMessage]
        public void LateUpdate(int stateHash)
        {
            // Example: the active state has hash 10 and the call passes 20. State 10 gets OnExit
            // and ActiveState becomes GetState(20). If 20 is not registered, that is a new
            // nameless state whose OnEnter has no listeners, and later calls with hash 20 match
            // it.
            if (IsInSameState(stateHash))
                return;
            ActiveState.OnExit.Dispatch();
            ActiveState = GetState(stateHash);
            ActiveState.OnEnter.Dispatch();
        }

        public void StartTransition(int stateHash)
        {
            if (IsInSameState(stateHash))
                return;
            // Unlike LateUpdate, the old state's OnExit is held back until EndTransition.
            TransitionState = ActiveState;
            ActiveState = GetState(stateHash);
            ActiveState.OnEnter.Dispatch();
        }

        public void EndTransition()
        {
            if (TransitionState != null)
                TransitionState.OnExit.Dispatch();
        }

        public SignalStateMachineState GetState(int stateNameHash)
        {
            SignalStateMachineState state;
            if (!StatesDict.TryGetValue(stateNameHash, out state))
                return new SignalStateMachineState(string.Empty, stateNameHash);

            return state;
        }

        public SignalStateMachineState GetState(string stateName)
        {
            SignalStateMachineState state;
            if (!StatesNameDict.TryGetValue(stateName, out state))
                return new SignalStateMachineState(stateName);

            return state;
        }
    }
}
