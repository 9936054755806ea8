// Stands in for NodeCanvas.DialogueTrees.DTNode: the base of a dialogue tree's nodes; one way out
// unless a node says otherwise.
using System;
using NodeCanvas.Framework;
using UnityEngine;

namespace NodeCanvas.DialogueTrees
{
	[Serializable]
	public abstract class DTNode : Node
	{
		public DialogueTree DLGTree { get { return (DialogueTree)graph; } }

		public override int maxInConnections { get { return -1; } }
		public override int maxOutConnections { get { return 1; } }

		/// <summary>
		/// The actor who speaks: the tree's agent when it is one, else the first IDialogueActor on
		/// the agent's object.
		/// </summary>
		public IDialogueActor finalActor
		{
			get
			{
				Component agent = graphAgent;
				if (agent == null)
				{
					return null;
				}
				return agent as IDialogueActor ?? agent.GetComponent<IDialogueActor>();
			}
		}
	}
}
