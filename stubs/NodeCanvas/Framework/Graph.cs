// Stands in for NodeCanvas.Framework.Graph: a graph asset of nodes and connections, built in code
// (AddNode, ConnectNodes) where Unity would load it; StartGraph runs it with an agent and a
// blackboard until Stop, Clone copies it as an instance of its own.
using System;
using System.Collections.Generic;
using System.Linq;
using NodeCanvas.Framework.Internal;
using UnityEngine;

namespace NodeCanvas.Framework
{
	public abstract class Graph : ScriptableObject
	{
		readonly List<Node> _nodes = new List<Node>();
		Node _primeNode;
		BlackboardSource _localBlackboard = new BlackboardSource();
		Action<bool> _onFinish;

		public List<Node> allNodes { get { return _nodes; } }

		/// <summary>
		/// The node the graph starts from; the first node added that may be one, unless set.
		/// </summary>
		public Node primeNode
		{
			get { return _primeNode; }
			set { _primeNode = value; }
		}

		public Component agent { get; set; }
		public IBlackboard blackboard { get; set; }

		public BlackboardSource localBlackboard { get { return _localBlackboard; } }

		public bool isRunning { get; protected set; }
		public bool isPaused { get; private set; }

		/// <summary>
		/// Started with autoUpdate: its GraphOwner steps it each frame.
		/// </summary>
		internal bool updatesEachFrame { get; private set; }

		public abstract Type baseNodeType { get; }
		public abstract bool requiresAgent { get; }
		public abstract bool requiresPrimeNode { get; }
		public abstract bool autoSort { get; }
		public abstract bool useLocalBlackboard { get; }

		public T AddNode<T>() where T : Node
		{
			return (T)AddNode(typeof(T));
		}

		public Node AddNode(Type nodeType)
		{
			if (!baseNodeType.IsAssignableFrom(nodeType))
			{
				Debug.LogWarning(string.Format("{0} can't be added to {1}: it is not a {2}", nodeType.Name, GetType().Name, baseNodeType.Name));
				return null;
			}
			var node = (Node)Activator.CreateInstance(nodeType, true);
			GraphCopier.CreateMissingParameters(node);
			return AddNode(node);
		}

		internal Node AddNode(Node node)
		{
			node.graph = this;
			_nodes.Add(node);
			node.ID = _nodes.Count;
			if (_primeNode == null && node.allowAsPrime)
			{
				_primeNode = node;
			}
			return node;
		}

		public void RemoveNode(Node node)
		{
			if (!_nodes.Contains(node))
			{
				return;
			}
			foreach (Connection connection in node.inConnections.Concat(node.outConnections).ToList())
			{
				RemoveConnection(connection);
			}
			_nodes.Remove(node);
			node.graph = null;
			for (int i = 0; i < _nodes.Count; i++)
			{
				_nodes[i].ID = i + 1;
			}
			if (_primeNode == node)
			{
				_primeNode = _nodes.FirstOrDefault(n => n.allowAsPrime);
			}
		}

		/// <summary>
		/// Links source's next output to target with a connection of source's outConnectionType.
		/// Gives null, and links nothing, when either node would go past its connection limit.
		/// </summary>
		public Connection ConnectNodes(Node source, Node target)
		{
			if (source.maxOutConnections != -1 && source.outConnections.Count >= source.maxOutConnections)
			{
				Debug.LogWarning(string.Format("{0} can have no more than {1} out connections", source.name, source.maxOutConnections));
				return null;
			}
			if (target.maxInConnections != -1 && target.inConnections.Count >= target.maxInConnections)
			{
				Debug.LogWarning(string.Format("{0} can have no more than {1} in connections", target.name, target.maxInConnections));
				return null;
			}
			var connection = (Connection)Activator.CreateInstance(source.outConnectionType, true);
			link(connection, source, target);
			source.OnChildConnected(source.outConnections.Count - 1);
			return connection;
		}

		static void link(Connection connection, Node source, Node target)
		{
			connection.sourceNode = source;
			connection.targetNode = target;
			source.outConnections.Add(connection);
			target.inConnections.Add(connection);
		}

		public void RemoveConnection(Connection connection)
		{
			int outIndex = connection.sourceNode.outConnections.IndexOf(connection);
			connection.sourceNode.outConnections.Remove(connection);
			connection.targetNode.inConnections.Remove(connection);
			connection.sourceNode.OnChildDisconnected(outIndex);
		}

		public void StartGraph(Component agent, IBlackboard blackboard, bool autoUpdate = true, Action<bool> callback = null)
		{
			if (isRunning)
			{
				Debug.LogWarning(string.Format("Graph '{0}' is already running", name));
				return;
			}
			if (requiresAgent && agent == null)
			{
				Debug.LogError(string.Format("Graph '{0}' can't start without an agent", name));
				if (callback != null)
				{
					callback(false);
				}
				return;
			}
			if (requiresPrimeNode && _primeNode == null)
			{
				Debug.LogError(string.Format("Graph '{0}' can't start without a start node", name));
				if (callback != null)
				{
					callback(false);
				}
				return;
			}

			this.agent = agent;
			this.blackboard = blackboard != null ? blackboard : _localBlackboard;
			_onFinish = callback;
			isPaused = false;
			isRunning = true;
			updatesEachFrame = autoUpdate;
			foreach (Node node in _nodes.ToList())
			{
				GraphCopier.BindParameters(node, this.blackboard);
				node.Reset(false);
			}
			foreach (Node node in _nodes.ToList())
			{
				node.OnGraphStarted();
			}
			OnGraphStarted();
		}

		/// <summary>
		/// Every node is reset and told, then the graph, then the StartGraph callback gets success.
		/// </summary>
		public void Stop(bool success = true)
		{
			if (!isRunning && !isPaused)
			{
				return;
			}
			isRunning = false;
			isPaused = false;
			foreach (Node node in _nodes.ToList())
			{
				node.Reset(false);
				node.OnGraphStoped();
			}
			OnGraphStoped();
			Action<bool> callback = _onFinish;
			_onFinish = null;
			if (callback != null)
			{
				callback(success);
			}
		}

		public void Pause()
		{
			if (!isRunning)
			{
				return;
			}
			isRunning = false;
			isPaused = true;
			foreach (Node node in _nodes.ToList())
			{
				node.OnGraphPaused();
			}
			OnGraphPaused();
		}

		/// <summary>
		/// One step of a running graph (behaviour trees tick their root; dialogue trees and the
		/// game's dependency graph move on their own callbacks instead).
		/// </summary>
		public void UpdateGraph()
		{
			if (isRunning)
			{
				OnGraphUpdate();
			}
		}

		protected virtual void OnGraphStarted() { }
		protected virtual void OnGraphUpdate() { }
		protected virtual void OnGraphStoped() { }
		protected virtual void OnGraphPaused() { }

		/// <summary>
		/// A new graph of the same type with copies of the nodes, connections, local blackboard and
		/// the fields Unity would serialize; the original is not touched.
		/// </summary>
		public static T Clone<T>(T graph) where T : Graph
		{
			var copy = (T)CreateInstance(graph.GetType());
			copy.name = graph.name + "(Clone)";
			var copier = new GraphCopier();
			copier.CopyFields(graph, copy, typeof(Graph));
			foreach (Node node in graph._nodes)
			{
				copier.MapNode(node);
			}
			foreach (Node node in graph._nodes)
			{
				copy.AddNode(copier.CopyNode(node));
			}
			foreach (Node node in graph._nodes)
			{
				foreach (Connection connection in node.outConnections)
				{
					var connectionCopy = (Connection)Activator.CreateInstance(connection.GetType(), true);
					copier.CopyFields(connection, connectionCopy, typeof(Connection));
					link(connectionCopy, copier.Mapped(node), copier.Mapped(connection.targetNode));
				}
			}
			copy._primeNode = graph._primeNode == null ? null : copier.Mapped(graph._primeNode);
			copy._localBlackboard = graph._localBlackboard.Copy(copier.CopyValue);
			return copy;
		}
	}
}
