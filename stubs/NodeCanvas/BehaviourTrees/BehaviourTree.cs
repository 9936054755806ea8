// Stands in for NodeCanvas.BehaviourTrees.BehaviourTree and BehaviourTreeOwner: a graph whose root is
// executed every frame while it runs; the owner component runs it.
using System;
using NodeCanvas.Framework;

namespace NodeCanvas.BehaviourTrees
{
	public class BehaviourTree : Graph
	{
		public override Type baseNodeType { get { return typeof(ActionNode); } }
		public override bool requiresAgent { get { return true; } }
		public override bool requiresPrimeNode { get { return true; } }
		public override bool autoSort { get { return true; } }
		public override bool useLocalBlackboard { get { return false; } }

		/// <summary>
		/// One tick: the root is executed, and reset once it has finished so the next tick starts
		/// it again.
		/// </summary>
		protected override void OnGraphUpdate()
		{
			Status result = primeNode.Execute(agent, blackboard);
			if (result != Status.Running)
			{
				primeNode.Reset(true);
			}
		}
	}

	public class BehaviourTreeOwner : GraphOwner<BehaviourTree>
	{
	}
}
