using Calratec.Dialog;
using NodeCanvas;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine;

namespace Calratec.DialogueTrees {
	/// <summary>
	/// The tree is stopped with true when endState is Success and with false when it is Failure;
	/// endState also sets this node's status.
	/// </summary>
	[Description("End the dialogue in Success or Failure.\nNote: A Dialogue will anyway End in Succcess if it has reached a node without child connections.")]
	[Name("Finish")]
	public class FinishNode : DTNode {

		public Status endState = Status.Success;

		public FinishNode() {
			
		}

		public override string name { get { return "FINISH"; } }
		/// <summary>
		/// A node with zero outputs can only be a terminal node.
		/// </summary>
		public override int maxOutConnections { get { return 0; } }

		protected override Status OnExecute(Component agent, IBlackboard bb) {
			status = endState;
			DLGTree.Stop(endState == Status.Success);
			return status;
		}
	}
}
