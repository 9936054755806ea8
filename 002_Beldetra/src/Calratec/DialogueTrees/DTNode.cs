/*
 * Base class for Calratec dialogue nodes. It adds placeholder choice text, skip and cancel flags
 * that default to false, and a skip routine. The routine walks forward through cancellable nodes
 * that have a single exit until it either stops the tree or enters a node normally.
 */
using System;
using NodeCanvas.Framework;
using NodeCanvas.DialogueTrees;
using ParadoxNotion.Design;
using System.Linq;
using Calratec.Dialog;
using ParadoxNotion;
using UnityEngine;
using strange.extensions.injector;

namespace Calratec.DialogueTrees
{
    public abstract class DTNode : global::NodeCanvas.DialogueTrees.DTNode
    {
        /// <summary>
        /// The cast fails if the node belongs to a different dialogue tree type.
        /// </summary>
        protected DialogueTree CalratecDialogueTree => (DialogueTree)graph;

        public virtual Statement ChoiceStatement
        {
            get
            {
                // Each read creates a new Statement and a new LipSyncSO instance. Subclasses
                // override this to supply real text.
                Statement statement = new Statement();
                statement.LipSync = ScriptableObject.CreateInstance<LipSyncSO>();
                statement.LipSync.AddChoiceText(Language.English, "** NO CHOICE TEXT TO DISPLAY **");
                return statement; 
            }
        }

        public virtual bool AllowSkip
        {
            get { return false; }
        }

        public virtual bool AllowCancel
        {
            get { return false; }
        }

        public virtual void SkipToNextNonSkippableNode()
        {
            // The walk is gated on AllowCancel, not AllowSkip. Example: A and B are cancellable
            // with one exit each and lead to C, which is not cancellable. A and B become Success
            // and C is entered.
            if (AllowCancel && outConnections.Count <= 1)
            {
                if (outConnections.Count == 0)
                {
                    DLGTree.Stop(true);
                    CalratecDialogueTree.OnGraphSkipped();
                }
                else
                {
                    status = global::NodeCanvas.Framework.Status.Success;
                    ((DTNode)outConnections[0].targetNode).SkipToNextNonSkippableNode();
                }
            }
            else
            {
                // A branching or non-cancellable node ends the skip. It reports DialogueFinished
                // with false, then runs normally.
                DialogueTree.DialogueFinished.Dispatch(false);
                DLGTree.EnterNode(this);
            }
        }
    }
}
