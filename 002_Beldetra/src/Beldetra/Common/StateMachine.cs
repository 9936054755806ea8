/*
 * Tracks one active state among a list indexed by name hash and by name. Update(hash) calls the
 * active state's OnStay only when the hash matches it. LateUpdate(hash) on a mismatch calls OnExit
 * on the old state, switches, and calls OnEnter on the new one. An unknown hash switches to a
 * fresh empty-named placeholder. Unless the hash equals the hash of the empty name, each later
 * LateUpdate with that hash repeats the exit and enter on new placeholders.
 */
using System.Collections.Generic;

namespace Beldetra.Common
{
	public class StateMachine
	{
		protected StateMachineState ActiveState;
		protected readonly Dictionary<int, StateMachineState> StatesDict = new Dictionary<int, StateMachineState>();
		protected readonly List<StateMachineState> StatesList = new List<StateMachineState>();
		protected readonly Dictionary<string, StateMachineState> StatesNameDict = new Dictionary<string, StateMachineState>();

		public StateMachine(List<StateMachineState> stateList)
		{
			// The caller's list is kept by reference, replacing the initializer's empty list.
			StatesList = stateList;

			// With an empty list ActiveState stays null, so Update and LateUpdate need the other
			// constructor or at least one state.
			if (stateList.Count > 0)
			{
				ActiveState = stateList[0];
			}

			foreach (var state in StatesList)
			{
				// Dictionary.Add throws if two states share a name or a name hash.
				StatesDict.Add(state.GetNameHash(), state);
				StatesNameDict.Add(state.GetName(), state);
			}
		}

		public StateMachine(List<StateMachineState> stateList, StateMachineState initialState)
		{
			StatesList = stateList;
			// The initial state need not be in the list, and it is not indexed.
			ActiveState = initialState;

			foreach (var state in StatesList)
			{
				StatesDict.Add(state.GetNameHash(), state);
				StatesNameDict.Add(state.GetName(), state);
			}
		}

		bool IsInSameState(int stateHash)
		{
			return ActiveState.GetNameHash() == stateHash;
		}

		public void Update(int stateHash)
		{
			if (!IsInSameState(stateHash))
			{
				return;
			}

			ActiveState.OnStay();
		}

		public void LateUpdate(int stateHash)
		{
			if (IsInSameState(stateHash))
			{
				return;
			}

			ActiveState.OnExit();
			// GetState never returns null; a hash that is not indexed gives a new empty-named
			// state.
			ActiveState = GetState(stateHash);
			ActiveState.OnEnter();
		}

		public StateMachineState GetState(int stateNameHash)
		{
			StateMachineState state;

			return StatesDict.TryGetValue(stateNameHash, out state)
				? state
				: new StateMachineState(string.Empty);
		}

		public StateMachineState GetState(string stateName)
		{
			StateMachineState state;

			return StatesNameDict.TryGetValue(stateName, out state)
				? state
				: new StateMachineState(string.Empty);
		}
	}
}
