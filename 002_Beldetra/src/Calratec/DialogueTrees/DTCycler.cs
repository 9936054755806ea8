/*
 * Picks a different child branch on each execution. The field next indexes the output connection
 * to follow and advances after every run; it wraps to 0 when cycle is true and sticks on the last
 * branch otherwise. Connecting or disconnecting a child resets next to 0 and sets max to the
 * connection count.
 */
using NodeCanvas;
using NodeCanvas.Framework;
using NodeCanvas.DialogueTrees;
using ParadoxNotion.Design;
using UnityEngine;

namespace Calratec.DialogueTrees {
	[Icon("Selector")]
	[Name("Cycler")]
	[Description("Cycle though the connected nodes each time the tree is executed.")]
	public class DTCycler : DTNode {
		[SerializeField]
		public int next;
		[SerializeField]
		public int max;
		[ SerializeField]
		public bool cycle = true;

		public DTCycler() {
			
		}

		public override string name {
			get { return string.Format ("#{0} Cycler", ID); }
		}

		public override int maxOutConnections {
			get { return -1; }
		}

		public override void OnChildConnected(int index) {
			DTNode stmt = (DTNode)outConnections [index].targetNode;
			max = outConnections.Count;
			next = 0;
		}

		public override void OnChildDisconnected (int connectionIndex) {
			base.OnChildDisconnected (connectionIndex);
			max = outConnections.Count;
			next = 0;
		}

		protected override Status OnExecute (Component agent, IBlackboard bb) {
			// With no branches there is nothing to follow, so the whole tree is stopped.
			if (outConnections.Count == 0) {
				UnityEngine.Debug.LogError ("There are no connections to the Dialogue Cycler Node!");
				DLGTree.Stop (true);
				return Status.Failure;
			}

			status = Status.Running;
			OnOptionSelected (next);
			// The branch just taken uses the value before the increment. With max 3 and next 2,
			// cycling gives next 0, while without cycling next stays 2.
			next++;
			if (cycle)
				next %= max;
			else if (next >= max)
				next = max - 1;
			return status;
		}

		void OnOptionSelected (int index) {
			status = Status.Success;
			DLGTree.Continue (index);
		}

		public override Statement ChoiceStatement {
			get {
				if (outConnections.Count > 0) {
					// Indexes with next, so the preview shows the branch the coming execution will
					// take.
					return ((DTNode)outConnections [next].targetNode).ChoiceStatement;
				}
				return new Statement ();
			}
		}
	}
}
