// Stands in for NodeCanvas.Framework.BBParameter<T>: a value that a node or task keeps itself, or
// reads and writes as a named variable of the graph's blackboard once it has a name.
using System;

namespace NodeCanvas.Framework
{
	[Serializable]
	public abstract class BBParameter
	{
		string _name;
		[NonSerialized] IBlackboard _bb;

		/// <summary>
		/// Null keeps the value here; a name binds it to that blackboard variable; an empty name is
		/// bound to no variable (isNone).
		/// </summary>
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		public IBlackboard bb
		{
			get { return _bb; }
			set { _bb = value; }
		}

		public bool useBlackboard { get { return _name != null; } }

		public bool isNone { get { return _name == string.Empty; } }

		internal abstract BBParameter Copy(Func<object, object> copyValue);

		protected Variable boundVariable
		{
			get { return useBlackboard && !isNone && _bb != null ? _bb.GetVariable(_name) : null; }
		}
	}

	[Serializable]
	public class BBParameter<T> : BBParameter
	{
		T _value;

		public BBParameter()
		{
		}

		public BBParameter(T value)
		{
			_value = value;
		}

		/// <summary>
		/// Bound to a variable, it reads that variable (default(T) while the blackboard lacks it) and
		/// writes it (adding it to the blackboard when missing).
		/// </summary>
		public T value
		{
			get
			{
				if (!useBlackboard)
				{
					return _value;
				}
				Variable variable = boundVariable;
				return variable != null && variable.value is T ? (T)variable.value : default(T);
			}
			set
			{
				if (!useBlackboard)
				{
					_value = value;
					return;
				}
				if (!isNone && bb != null)
				{
					bb.SetValue(name, value);
				}
			}
		}

		internal override BBParameter Copy(Func<object, object> copyValue)
		{
			return new BBParameter<T>((T)copyValue(_value)) { name = name };
		}
	}
}
