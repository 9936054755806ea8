using System.Collections.Generic;
using System.Linq;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine;

namespace Calratec.DialogueTrees
{
    /// <summary>
    /// Runs another DialogueTree in place of this node. When it ends, the parent moves to this
    /// node's next node, or stops when there is none.
    /// </summary>
    [Icon("BT")]
    [Name("SubTree")]
    [Category("Nested")]
    [Description("SubTree Node can be assigned an entire Sub DialogueTree. The root node of that behaviour will be considered child node of this node and will return whatever it returns")]
    public class SubTree : DTNode, IGraphAssignable
    {
        [SerializeField]
        private BBParameter<DialogueTree> _subTree;
        
        /// <summary>
        /// Every key is stored with itself as value. It records which trees are per-node instances,
        /// so CheckInstance does not copy an instance again.
        /// </summary>
        private readonly Dictionary<DialogueTree, DialogueTree> instances = new Dictionary<DialogueTree, DialogueTree>();

        /// <summary>
        /// Assigning a tree binds it to this graph's agent and blackboard. Null is stored without
        /// binding.
        /// </summary>
        public DialogueTree subTree
        {
            get { return _subTree.value; }
            set
            {
                _subTree.value = value;
                if ( _subTree.value == null ) {
                    return;
                }
                _subTree.value.agent = graphAgent;
                _subTree.value.blackboard = graphBlackboard;
            }
        }

        /// <summary>
        /// Needs subTree and its prime node set; there is no null check here.
        /// </summary>
        public override Statement ChoiceStatement {get{
            return ((DTNode)subTree.primeNode).ChoiceStatement;
        }}

        //IGraphAssignable Implementation
        public Graph nestedGraph
        {
            get { return subTree; }
            set { subTree = (DialogueTree)value; }
        }

        //IGraphAssignable Implementation
        public Graph[] GetInstances() {
            return instances.Values.ToArray();
        }

        public override string name
        {
            get {return base.name.ToUpper();}
        }

        /// <summary>
        /// A missing tree or prime node fails at once. Otherwise the shared asset is swapped for an
        /// instance before it starts.
        /// </summary>
        protected override Status OnExecute( Component agent, IBlackboard blackboard )
        {
            if ( subTree == null || subTree.primeNode == null )
            {
                return NodeCanvas.Framework.Status.Failure;
            }

            CheckInstance();
            status = Status.Running;
            subTree.StartAsSubtree(agent, blackboard, Continue);
            return status;
        }

        public override bool AllowSkip
        {
            get
            {
                return subTree.AllowSkip;
            }
        }

        public override bool AllowCancel
        {
            get
            {
                return subTree.AllowCancel;
            }
        }

        /// <summary>
        /// Marks itself current and Running first. The subtree skip reports back through Continue
        /// or Skip.
        /// </summary>
        public override void SkipToNextNonSkippableNode()
        {
            status = Status.Running;

            CalratecDialogueTree.SetCurrentNode(this);

            // Start the skipping process at the root node of the subtree
            subTree.SkipAsSubtree(DLGTree.agent, DLGTree.blackboard, this.Continue, Skip);
        }

        /// <summary>
        /// Returns without acting when the parent tree has already stopped.
        /// </summary>
        void Continue()
        {
            // The sub tree might have been ended early by a break node
            if (CalratecDialogueTree.isRunning == false) {
                return;
            }

            // If we're at the end of the line, tell the parent tree to move on accordingly
            if ( (0 > (outConnections.Count - 1)))
            {
                CalratecDialogueTree.Stop(true);
                return;
            }
            
            // Continue from the "next node" in the root subtree
            CalratecDialogueTree.EnterNode((DTNode)outConnections[0].targetNode);
        }

        /// <summary>
        /// With no next node, the whole tree stops and OnGraphSkipped handles nested trees.
        /// Otherwise skipping carries on from the next node.
        /// </summary>
        void Skip()
        {
            // If we're at the end of the line, tell the parent tree to move on accordingly
            if (outConnections.Count == 0 )
            {
                // Stop the tree and all the subtrees
                DLGTree.Stop(true);
                // Make sure we handle subtree disaggregation if necessary
                CalratecDialogueTree.OnGraphSkipped();
            }
            else
            {
                status = Status.Success;
                // With a sub tree he eventual recursion needs to calculate the skipped sub tree to the root and 
                // call back with that treeskip node so that we can call the post-subtree root nodes' SkipToNExtNonSkippableNOde()
                ((DTNode)outConnections[0].targetNode).SkipToNextNonSkippableNode();
            }
        }

        protected override void OnReset()
        {
            if ( subTree != null && subTree.primeNode != null ) {
                subTree.primeNode.Reset(true);
            }
        }

        /// <summary>
        /// The instance is swapped in before the loop, so the instance's nodes get OnGraphStarted,
        /// not the asset's.
        /// </summary>
        public override void OnGraphStarted()
        {
            if (subTree != null )
            {
                CheckInstance();
                foreach ( Node node in subTree.allNodes ) {
                    node.OnGraphStarted();
                }
            }
        }

        public override void OnGraphStoped()
        {
            if (subTree != null ) {
                subTree.ForceStop();
            }
        }

        public override void OnGraphPaused()
        {
            if (subTree != null )
            {
                foreach ( Node node in subTree.allNodes ) {
                    node.OnGraphPaused();
                }
            }
        }

        /// <summary>
        /// Keys and values are always the same tree. A tree missing from the values is therefore
        /// missing from the keys too, and is replaced by a new instance.
        /// </summary>
        void CheckInstance() {
            if (instances.Values.Contains(subTree) ) {
                return;
            }

            if ( !instances.ContainsKey(subTree) ) {
                subTree = GetInstance(subTree);
            }
        }

        /// <summary>
        /// Registers the instance under itself, which is what GetInstances returns.
        /// </summary>
        protected DialogueTree GetInstance( Graph originalGraph ) {
            var instance = DialogueGraphs.Instance.Get( originalGraph ) as DialogueTree;
            instances[ instance ] = instance;
            return instance;
        }
    }
}
