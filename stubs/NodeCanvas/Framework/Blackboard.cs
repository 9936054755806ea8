// Stands in for NodeCanvas.Framework's blackboard: IBlackboard, Variable and the Blackboard component
// that a GraphOwner hands to its graph; variables are named values.
using System;
using System.Collections.Generic;
using NodeCanvas.Framework.Internal;
using UnityEngine;

namespace NodeCanvas.Framework
{
	public interface IBlackboard
	{
		Dictionary<string, Variable> variables { get; }
		Variable GetVariable(string varName);
		T GetValue<T>(string varName);
		Variable SetValue(string varName, object value);
		Variable AddVariable(string varName, object value);
	}

	/// <summary>
	/// Variable here is a plain untyped name and value; NodeCanvas's Variable is abstract, and
	/// Variable&lt;T&gt; holds the typed value.
	/// </summary>
	[Serializable]
	public class Variable
	{
		string _name;
		object _value;

		public Variable()
		{
		}

		public Variable(string name, object value)
		{
			_name = name;
			_value = value;
		}

		public string name { get { return _name; } }

		public object value
		{
			get { return _value; }
			set { _value = value; }
		}
	}

	public class Blackboard : MonoBehaviour, IBlackboard
	{
		BlackboardSource _blackboard = new BlackboardSource();

		public Dictionary<string, Variable> variables { get { return _blackboard.variables; } }

		public Variable GetVariable(string varName) { return _blackboard.GetVariable(varName); }
		public T GetValue<T>(string varName) { return _blackboard.GetValue<T>(varName); }
		public Variable SetValue(string varName, object value) { return _blackboard.SetValue(varName, value); }
		public Variable AddVariable(string varName, object value) { return _blackboard.AddVariable(varName, value); }
	}
}
