/*
 * Base node of a story dependency graph. When the graph starts, each node registers with its graph
 * and caches its parent and child lists. DependencyMet, CompleteNode and GetLastMilestone then
 * walk those cached lists. All status properties default to false or null, so subclasses supply
 * state, conditions and continuation.
 */
using NodeCanvas.Framework;
using Beldetra.Story;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace NodeCanvas.DependencyGraph
{
	[Serializable]
	public abstract class DGNode : Node, IDependencyGraphNode
	{
		[SerializeField]
		protected string _stateName = "None";

		public virtual bool IsActive { get { return false; } }
		public virtual bool IsInactive { get { return false; } }
		public virtual bool IsComplete { get { return false; } }
		public override bool showCommentsBottom { get { return true; } }
		public virtual float Weight { get { return 0; } }
		public virtual bool IsMilestone { get{ return false; } }
		public virtual StoryMetadataSO StoryMetadata {get{ return null; }}

		#region Graph Connection
		public List<IDependencyGraphNode> ParentNodes { get; set; }
		public List<IDependencyGraphNode> ChildNodes { get; set; }
		#endregion

		/// <summary>
		/// e.g. node 3 with the default state name shows as "#3 None".
		/// </summary>
		public override string name { get { return string.Format("#{0} {1}", ID, _stateName); } }
		public override int maxInConnections{ get { return -1; } }
		public override int maxOutConnections { get{ return -1;} }
		public sealed override Type outConnectionType { get { return typeof(DGConnector); } }
		public sealed override bool allowAsPrime { get { return true; } }
		public virtual IDependencyGraph DG { get { return (IDependencyGraph)graph; } }


		#region Milestone
		/// <summary>
		/// Searches completed children depth first and returns the first milestone found there.
		/// Only when none is found does a complete milestone node return its own metadata.
		/// </summary>
		public StoryMetadataSO GetLastMilestone()
		{
			if (ChildNodes != null)
			{
				foreach (IDependencyGraphNode dgn in ChildNodes)
				{
					if (dgn.IsComplete)
					{
						StoryMetadataSO ssmd = dgn.GetLastMilestone();
						if (ssmd != null)
						{
							return ssmd;
						}
					}
				}
			}
			if (IsMilestone && IsComplete)
			{
				return (StoryMetadata);
			}
			return null;
		}
		#endregion

		public virtual bool HasStoryState() { return false; }
		public virtual StoryStates StoryState { get { return StoryStates.Null; } }

		#region  Dependency Graph
		public virtual bool DependencyMet()
		{
			// Requires OnGraphStarted to have filled ParentNodes, and a node with no parents
			// always meets its dependency.
			foreach (IDependencyGraphNode parent in ParentNodes)
			{
				if (!parent.ConditionMet()) return false;
			}
			return true;
		}

		public virtual bool ConditionMet()
		{
			return false;
		}

		public virtual void Continue()
		{
			return;
		}

		public void CompleteNode()
		{
			// A node that is neither active nor complete first completes its parents recursively,
			// then continues itself unless it is already complete.
			if (!IsActive && !IsComplete)
			{
				foreach (IDependencyGraphNode parent in ParentNodes)
				{
					parent.CompleteNode();
				}
			}
			if (!IsComplete)
				Continue();
		}

		public virtual void Execute()
		{
			// Only nodes with a story state are recorded as active in the graph before running.
			if (HasStoryState())
				DG.AddActiveNode(this);
			Execute(null, null);
		}
		#endregion

		public override void OnGraphStarted()
		{
			DG.AddNode(this);
			PopulateConnectionLists();
		}

		private void PopulateConnectionLists()
		{
			ParentNodes = GetParentNodes().Cast<IDependencyGraphNode>().ToList();
			ChildNodes = GetChildNodes().Cast<IDependencyGraphNode>().ToList();
		}

		public virtual void Reset() {}
	}
}
