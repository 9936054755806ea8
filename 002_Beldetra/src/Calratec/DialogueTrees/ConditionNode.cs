using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine;

namespace Calratec.DialogueTrees {
	/// <summary>
	/// Checks its condition and follows its first connection when it holds, its second when it
	/// doesn't; with no second connection the tree ends there.
	/// </summary>
	[Icon("Condition")]
	[Name("Condition")]
	[Description("Continue one way if the condition holds and the other way if it doesn't.")]
	public class ConditionNode : DTNode {
		public ConditionTask condition;

		public override string name {
			get { return string.Format ("#{0} Condition", ID); }
		}

		public override int maxOutConnections {
			get { return 2; }
		}

		protected override Status OnExecute (Component agent, IBlackboard bb) {
			if (outConnections.Count == 0) {
				UnityEngine.Debug.LogError ("There are no connections on the Condition Node!");
				DLGTree.Stop (false);
				return Status.Error;
			}

			status = condition == null || condition.CheckCondition (agent, bb) ? Status.Success : Status.Failure;
			DLGTree.Continue (status == Status.Success ? 0 : 1);
			return status;
		}
	}
}
