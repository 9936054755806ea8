/*
 * Plays a character animation as a dialogue step. The node hands its CharacterAnimation and a
 * continuation callback to the DialogueAnimation signal, and the listener that handles the signal
 * invokes the callback to advance the tree with index 0.
 */
using Beldetra.Story;
using Beldetra.Story.Model;
using Calratec.Dialog;
using NodeCanvas;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine;
using Beldetra.Common;

namespace Calratec.DialogueTrees {
	[Description("Play an animation clip on the selected Animator.")]
	[Name("Animation")]
	public class AnimationNode : DTNode {
		[SerializeField]
		CharacterAnimation chrAnimation = new CharacterAnimation();

		private bool waitForAnimationToFinish;
		private float startTime;

		public AnimationNode  (){}

		public override Statement ChoiceStatement { 
			get {
				if (outConnections.Count > 0) {
					// Returns the first child's choice statement, so in a choice list this node
					// appears as whatever follows it.
					return ((DTNode)outConnections [0].targetNode).ChoiceStatement;
				}
				return base.ChoiceStatement;
			}
		}

		protected override Status OnExecute (Component agent, IBlackboard bb) {

			// When there is no clip, the tree advances at once and the node reports Failure.
			if (chrAnimation == null || chrAnimation.Animation == null) {
				Continue ();
				return Status.Failure;
			}

			status = Status.Running;
			DialogueTree.DialogueAnimation.Dispatch (new DialogueAnimationInfo(chrAnimation, Continue));
			return status;
		}

		public override bool AllowSkip {
			get {
				return chrAnimation.AllowSkip;
			}
		}

		void Continue () {
			DLGTree.Continue (0);
		}
	}
}
