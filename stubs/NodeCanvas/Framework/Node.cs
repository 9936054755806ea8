// Stands in for NodeCanvas.Framework.Node: a node of a Graph with its in and out connections; the
// graph type decides when Execute runs it, and OnExecute (written by each node) says what it does.
using System;
using System.Collections.Generic;
using System.Linq;
using ParadoxNotion.Design;
using UnityEngine;

namespace NodeCanvas.Framework
{
	[Serializable]
	public abstract class Node
	{
		[NonSerialized] Graph _graph;
		[NonSerialized] int _id;
		[NonSerialized] Status _status = Status.Resting;
		[NonSerialized] readonly List<Connection> _inConnections = new List<Connection>();
		[NonSerialized] readonly List<Connection> _outConnections = new List<Connection>();

		public Graph graph
		{
			get { return _graph; }
			internal set { _graph = value; }
		}

		/// <summary>
		/// 1-based position in the graph's node list, given when the node is added.
		/// </summary>
		public int ID
		{
			get { return _id; }
			internal set { _id = value; }
		}

		public Status status
		{
			get { return _status; }
			protected set { _status = value; }
		}

		public List<Connection> inConnections { get { return _inConnections; } }
		public List<Connection> outConnections { get { return _outConnections; } }

		public Component graphAgent { get { return _graph != null ? _graph.agent : null; } }
		public IBlackboard graphBlackboard { get { return _graph != null ? _graph.blackboard : null; } }

		/// <summary>
		/// The class's [Name], else its type name.
		/// </summary>
		public virtual string name
		{
			get
			{
				var attribute = (NameAttribute)Attribute.GetCustomAttribute(GetType(), typeof(NameAttribute));
				return attribute != null ? attribute.name : GetType().Name;
			}
		}

		/// <summary>
		/// -1 is no limit.
		/// </summary>
		public virtual int maxInConnections { get { return -1; } }
		public virtual int maxOutConnections { get { return -1; } }
		public virtual Type outConnectionType { get { return typeof(Connection); } }
		public virtual bool allowAsPrime { get { return true; } }
		public virtual bool showCommentsBottom { get { return true; } }

		public Status Execute(Component agent, IBlackboard blackboard)
		{
			status = OnExecute(agent, blackboard);
			return status;
		}

		protected virtual Status OnExecute(Component agent, IBlackboard blackboard)
		{
			return status;
		}

		/// <summary>
		/// Sets the node back to Resting and calls OnReset; recursively, the nodes it leads to as
		/// well. A node already Resting is left alone, so loops end.
		/// </summary>
		public void Reset(bool recursively = true)
		{
			if (status == Status.Resting)
			{
				return;
			}
			status = Status.Resting;
			OnReset();
			if (recursively)
			{
				foreach (Connection connection in _outConnections.ToList())
				{
					connection.targetNode.Reset(true);
				}
			}
		}

		protected virtual void OnReset() { }

		public virtual void OnGraphStarted() { }
		public virtual void OnGraphStoped() { }
		public virtual void OnGraphPaused() { }

		public virtual void OnChildConnected(int connectionIndex) { }
		public virtual void OnChildDisconnected(int connectionIndex) { }

		public IEnumerable<Node> GetParentNodes()
		{
			return _inConnections.Select(c => c.sourceNode);
		}

		public IEnumerable<Node> GetChildNodes()
		{
			return _outConnections.Select(c => c.targetNode);
		}

		/// <summary>
		/// Logs the message as an error of this node and gives Status.Error.
		/// </summary>
		protected Status Error(string log)
		{
			Debug.LogError(string.Format("{0} ({1}): {2}", name, _graph != null ? _graph.name : "no graph", log));
			return Status.Error;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
