/*
 * A named state whose OnEnter, OnExit and OnStay callbacks default to empty delegates.
 */
using System;
using UnityEngine;

namespace Beldetra.Common
{
	public class StateMachineState
	{
		readonly string _name;
		readonly int _nameHash;
		public Action OnEnter = () => { };
		public Action OnExit = () => { };
		public Action OnStay = () => { };

		public StateMachineState(string name)
		{
			_name = name;
			// Hashed with Animator.StringToHash so it can match the animator's hashes for a state
			// of the same name.
			_nameHash = Animator.StringToHash(_name);
		}

		public int GetNameHash()
		{
			return _nameHash;
		}

		public string GetName()
		{
			return _name;
		}

		public override string ToString()
		{
			return _name + " : " + _nameHash;
		}
	}
}
