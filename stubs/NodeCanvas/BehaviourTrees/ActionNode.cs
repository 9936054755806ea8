// Stands in for NodeCanvas.BehaviourTrees.ActionNode: a behaviour-tree leaf that runs its ActionTask
// and reports the task's status.
using System;
using NodeCanvas.Framework;
using UnityEngine;

namespace NodeCanvas.BehaviourTrees
{
	[Serializable]
	public class ActionNode : Node
	{
		public ActionTask action;

		public override int maxInConnections { get { return 1; } }
		public override int maxOutConnections { get { return 0; } }

		/// <summary>
		/// With no action the node succeeds at once.
		/// </summary>
		protected override Status OnExecute(Component agent, IBlackboard blackboard)
		{
			return action == null ? Status.Success : action.ExecuteAction(agent, blackboard);
		}

		/// <summary>
		/// A reset (the tree stopping) ends a running action as failed.
		/// </summary>
		protected override void OnReset()
		{
			if (action != null && action.isRunning)
			{
				action.EndAction(false);
			}
		}
	}
}
