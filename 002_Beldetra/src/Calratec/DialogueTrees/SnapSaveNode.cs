using ParadoxNotion.Design;
using UnityEngine;
using NodeCanvas.Framework;
using Calratec;
using strange.extensions.signal.impl;

namespace Calratec.DialogueTrees
{
    // This node exists entirely so we have a way to signal whether or not the snapshot of the game should currently be taken
    [Name("Snap Save")]
    [Description("Set save snap state")]
    [Icon("Lock")]
    public class SnapSaveNode : DTNode
    {
        // Signals must be declared here (and not directly in node constructor) because the node constructor will end up being
        // run not on the main thread and raise a thread access exception
        private DialogueSignalNodeSignals _dialogueSignalNodes;
        /// <summary>
        /// Looked up on first access, not in the constructor, for the main-thread reason given
        /// above.
        /// </summary>
        public DialogueSignalNodeSignals theDialogueSignalNodes
        {
            get
            {
                if(_dialogueSignalNodes == null)
                {
                    _dialogueSignalNodes = DialogueTree.DialogueSignalNodes;
                }
                return _dialogueSignalNodes;
            }
        }

        [SerializeField]
        public bool Snap;

        /// <summary>
        /// Snap true dispatches SnapSave, and false dispatches UnsnapSave. Nothing is awaited, so
        /// the node succeeds and continues in the same call.
        /// </summary>
        protected override Status OnExecute(Component agent, IBlackboard bb)
        {
            if(Snap)
            {
                theDialogueSignalNodes.SnapSave.Dispatch();
            }
            else
            {
                theDialogueSignalNodes.UnsnapSave.Dispatch();
            }
            status = Status.Success;
            CalratecDialogueTree.Continue(0);
            return status;
        }

        /// <summary>
        /// Reports itself as not skippable, so skipping through the tree does not pass over the
        /// save-state change.
        /// </summary>
        public override bool AllowSkip
        {
            get
            {
                return false;
            }
        }
    }
}
