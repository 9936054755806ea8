/*
 * Plays a laugh track as a dialogue step. The node dispatches its Continue callback on the
 * PlayLaughTrack signal and stays Running until a listener invokes the callback, which advances
 * the tree.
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
	[Description("Play laugh track audio.")]
	[Name("Laugh Track")]
	public class LaughTrackNode : DTNode {

		public LaughTrackNode  () {
			
		}

		protected override Status OnExecute (Component agent, IBlackboard bb) {
			status = Status.Running;
			DialogueTree.PlayLaughTrack.Dispatch (Continue);
			return status;
		}

		void Continue () {
			CalratecDialogueTree.Continue (0);
		}
	}
}
