/*
 * Pushes one serialized story state into the story dependency graph by dispatching it on
 * DialogueTree.ProgressStory, then moves straight on to its single child. When this node is
 * skipped over, it dispatches the same state again, so the state is applied whether the node is
 * played or skipped.
 */
using NodeCanvas.Framework;
using Beldetra.Story;
using UnityEngine;
using ParadoxNotion.Design;

namespace Calratec.DialogueTrees
{

    [Description("Progress the story dependency graph.")]
    [Name("ProgressStory")]
    public class ProgressStory : DTNode
    {
        [SerializeField]
        StoryStates storyState;

        float startTime = 0;

        public override string name
        {
            get
            {
                string desc = "null";
                // Editor label pairs the node ID with the description of the story state, for
                // example "#12 Progress Story: <description>".
                desc = StoryStatesExtensions.GetDescription(storyState);

                return string.Format("#{0} Progress Story: {1}", ID, desc);
            }
        }

        public virtual bool AllowSkip
        {
            get
            {
                return false;
            }
        }

        public override Statement ChoiceStatement
        {
            get
            {
                if (outConnections.Count > 0)
                {
                    // Only one out connection is allowed, so a choice that leads here shows the
                    // statement of the node that follows.
                    return ((DTNode)outConnections[0].targetNode).ChoiceStatement;
                }
                return base.ChoiceStatement;
            }
        }

        public override int maxOutConnections {get{ return 1;}}

        protected override Status OnExecute(Component agent, IBlackboard bb)
        {
            status = Status.Running;

            DialogueTree.ProgressStory.Dispatch(storyState);

            // Continues on output 0 right after dispatching, so the node does not wait for the
            // story graph to respond.
            DLGTree.Continue(0);

            return status;
        }

        public override void SkipToNextNonSkippableNode()
        {
            // Dispatch here because we need to force these story states if 
            // the player skips a node that has this node after it, otherwise the
            // events would not fire 
            DialogueTree.ProgressStory.Dispatch(storyState);

            base.SkipToNextNonSkippableNode();
        }
    }
}
