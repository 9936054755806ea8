/*
 * Names a state and caches its Animator.StringToHash value so it can be matched against animator
 * state hashes. OnEnter, OnExit and OnStay default to empty actions, so invoking them does
 * nothing.
 */
using System;
using UnityEngine;

namespace Calratec.StateMachines
{
	public class StateMachineState
	{
		private readonly string _name;
		private readonly int _nameHash;
		public Action OnEnter = () => { };
		public Action OnExit = () => { };
		public Action OnStay = () => { };

		public StateMachineState(string name)
		{
			_name = name;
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
			return _name + " : " +_nameHash;
		}
	}
}
