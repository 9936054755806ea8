// Stands in for NodeCanvas.DialogueTrees.DialogueTree: a graph of DTNodes that, once started, enters
// its start node; each node moves the tree on itself (Continue with the index of the out connection
// to follow, EnterNode, or Stop). Going past the last connection ends the tree in success.
using System;
using NodeCanvas.Framework;
using UnityEngine;

namespace NodeCanvas.DialogueTrees
{
	public class DialogueTree : Graph
	{
		public DTNode currentNode { get; protected set; }

		public override Type baseNodeType { get { return typeof(DTNode); } }
		public override bool requiresAgent { get { return false; } }
		public override bool requiresPrimeNode { get { return true; } }
		public override bool autoSort { get { return false; } }
		public override bool useLocalBlackboard { get { return true; } }

		/// <summary>
		/// Makes node the current one and executes it; an Error stops the tree as failed. Does
		/// nothing while the tree isn't running.
		/// </summary>
		public void EnterNode(DTNode node)
		{
			if (!isRunning)
			{
				return;
			}
			if (node == null)
			{
				Stop(true);
				return;
			}
			currentNode = node;
			node.Reset(false);
			if (node.Execute(agent, blackboard) == Status.Error)
			{
				Stop(false);
			}
		}

		/// <summary>
		/// Follows the current node's out connection at index; with no such connection the tree
		/// ends in success.
		/// </summary>
		public void Continue(int index = 0)
		{
			if (!isRunning)
			{
				return;
			}
			if (currentNode == null || index < 0 || index >= currentNode.outConnections.Count)
			{
				Stop(true);
				return;
			}
			EnterNode((DTNode)currentNode.outConnections[index].targetNode);
		}

		protected override void OnGraphStarted()
		{
			EnterNode((DTNode)primeNode);
		}

		protected override void OnGraphStoped()
		{
			currentNode = null;
		}
	}
}
