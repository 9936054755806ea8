// Stands in for NodeCanvas.Framework.GraphOwner and GraphOwner<T>: the component that runs its own
// instance of a graph asset, with itself as the agent and its blackboard; it starts the graph on
// Start/OnEnable and stops or pauses it on OnDisable as enableAction/disableAction say.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace NodeCanvas.Framework
{
	public abstract class GraphOwner : MonoBehaviour
	{
		public enum EnableAction
		{
			EnableBehaviour,
			DoNothing
		}

		public enum DisableAction
		{
			DisableBehaviour,
			PauseBehaviour,
			DoNothing
		}

		public EnableAction enableAction = EnableAction.EnableBehaviour;
		public DisableAction disableAction = DisableAction.DisableBehaviour;

		readonly Dictionary<Graph, Graph> instances = new Dictionary<Graph, Graph>();
		bool startCalled;
		IBlackboard _blackboard;

		public abstract Graph graph { get; set; }

		/// <summary>
		/// The owner's blackboard: the one set, else a Blackboard component on the same object.
		/// </summary>
		public IBlackboard blackboard
		{
			get
			{
				if (_blackboard == null && gameObject != null)
				{
					_blackboard = GetComponent<Blackboard>();
				}
				return _blackboard;
			}
			set { _blackboard = value; }
		}

		public bool isRunning { get { return graph != null && graph.isRunning; } }

		/// <summary>
		/// This owner's own clone of the asset, made on first use; an instance passes through.
		/// </summary>
		protected Graph GetInstance(Graph originalGraph)
		{
			if (originalGraph == null)
			{
				return null;
			}
			if (instances.ContainsValue(originalGraph))
			{
				return originalGraph;
			}
			Graph instance;
			if (!instances.TryGetValue(originalGraph, out instance) || instance == null)
			{
				instance = Graph.Clone(originalGraph);
				instances[originalGraph] = instance;
			}
			return instance;
		}

		public void StartBehaviour()
		{
			StartBehaviour(null);
		}

		public void StartBehaviour(Action<bool> callback)
		{
			graph = GetInstance(graph);
			if (graph != null)
			{
				graph.StartGraph(this, blackboard, true, callback);
			}
		}

		public void StopBehaviour()
		{
			if (graph != null)
			{
				graph.Stop(true);
			}
		}

		public void PauseBehaviour()
		{
			if (graph != null)
			{
				graph.Pause();
			}
		}

		protected void Start()
		{
			startCalled = true;
			if (enableAction == EnableAction.EnableBehaviour)
			{
				StartBehaviour();
			}
		}

		protected void OnEnable()
		{
			if (startCalled && enableAction == EnableAction.EnableBehaviour)
			{
				StartBehaviour();
			}
		}

		protected void OnDisable()
		{
			if (disableAction == DisableAction.DisableBehaviour)
			{
				StopBehaviour();
			}
			else if (disableAction == DisableAction.PauseBehaviour)
			{
				PauseBehaviour();
			}
		}

		protected void Update()
		{
			if (graph != null && graph.isRunning && graph.updatesEachFrame)
			{
				graph.UpdateGraph();
			}
		}

		protected void OnDestroy()
		{
			StopBehaviour();
		}
	}

	public abstract class GraphOwner<T> : GraphOwner where T : Graph
	{
		T _behaviour;

		/// <summary>
		/// Dialogue trees wait to be started by their caller, as the dialogue-tree component sets
		/// itself up in the editor; every other graph starts with its owner.
		/// </summary>
		protected GraphOwner()
		{
			if (typeof(DialogueTrees.DialogueTree).IsAssignableFrom(typeof(T)))
			{
				enableAction = EnableAction.DoNothing;
				disableAction = DisableAction.DoNothing;
			}
		}

		public T behaviour
		{
			get { return _behaviour; }
			set { _behaviour = value; }
		}

		public override Graph graph
		{
			get { return _behaviour; }
			set { _behaviour = (T)value; }
		}
	}
}
