using System.Collections.Generic;
using Calratec.Dialog;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine;

namespace Calratec.DialogueTrees {
	/// <summary>
	/// Offers the player one choice per out connection, each shown with the choice statement of the
	/// node it leads to, and follows the connection of the one picked.
	/// </summary>
	[Icon("List")]
	[Name("Multiple Choice")]
	[Description("Ask the player to choose one of the connected nodes.")]
	public class MultipleChoiceNode : DTNode {
		/// <summary>
		/// Seconds the choices stay on screen; zero keeps them until one is picked.
		/// </summary>
		public float availableTime;

		public override string name {
			get { return string.Format ("#{0} Multiple Choice", ID); }
		}

		public override int maxOutConnections {
			get { return -1; }
		}

		protected override Status OnExecute (Component agent, IBlackboard bb) {
			if (outConnections.Count == 0) {
				UnityEngine.Debug.LogError ("There are no connections to the Multiple Choice Node!");
				DLGTree.Stop (true);
				return Status.Failure;
			}

			status = Status.Running;
			var options = new Dictionary<IStatement, int> ();
			for (int i = 0; i < outConnections.Count; i++) {
				options [((DTNode)outConnections [i].targetNode).ChoiceStatement] = i;
			}
			CalratecDialogueTree.RequestMultipleChoices (new DialogueOptionsInfo (null, options, availableTime, OnOptionSelected));
			return status;
		}

		void OnOptionSelected (int index) {
			status = Status.Success;
			CalratecDialogueTree.Continue (index);
		}
	}
}
