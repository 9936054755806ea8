// Stands in for NodeCanvas.Framework.Internal.BlackboardSource: the variables a graph carries as its
// local blackboard (and that a Blackboard component holds).
using System;
using System.Collections.Generic;

namespace NodeCanvas.Framework.Internal
{
	[Serializable]
	public class BlackboardSource : IBlackboard
	{
		Dictionary<string, Variable> _variables = new Dictionary<string, Variable>();

		public Dictionary<string, Variable> variables { get { return _variables; } }

		public Variable GetVariable(string varName)
		{
			Variable variable;
			if (varName != null && _variables.TryGetValue(varName, out variable))
			{
				return variable;
			}
			return null;
		}

		/// <summary>
		/// A missing variable, or one whose value is not a T, gives default(T).
		/// </summary>
		public T GetValue<T>(string varName)
		{
			Variable variable = GetVariable(varName);
			if (variable != null && variable.value is T)
			{
				return (T)variable.value;
			}
			return default(T);
		}

		/// <summary>
		/// Setting a variable that does not exist adds it.
		/// </summary>
		public Variable SetValue(string varName, object value)
		{
			Variable variable = GetVariable(varName);
			if (variable == null)
			{
				return AddVariable(varName, value);
			}
			variable.value = value;
			return variable;
		}

		internal BlackboardSource Copy(Func<object, object> copyValue)
		{
			var copy = new BlackboardSource();
			foreach (Variable variable in _variables.Values)
			{
				copy.AddVariable(variable.name, copyValue(variable.value));
			}
			return copy;
		}

		public Variable AddVariable(string varName, object value)
		{
			var variable = new Variable(varName, value);
			_variables[varName] = variable;
			return variable;
		}
	}
}
