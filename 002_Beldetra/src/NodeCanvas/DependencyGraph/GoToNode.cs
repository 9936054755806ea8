/*
 * A jump node used to loop the story back to an earlier state. When reached, it marks itself met,
 * resets its target and an extra list of nodes, and then executes the target again. It has no
 * outgoing connections and no story state of its own.
 */
using System.Collections.Generic;
using Calratec.DialogueTrees;
using NodeCanvas;
using NodeCanvas.DialogueTrees;
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;
using Beldetra.Common;
using Beldetra.Story;
using UnityEngine;
using UnityEngine.UI;
using Graph = NodeCanvas.Framework.Graph;
using Node = NodeCanvas.Framework.Node;

namespace NodeCanvas.DependencyGraph
{
    [Name("GO TO")]
    [Description("Jump to another Dependency node")]
    public class GoToNode : DGNode
    {
        [SerializeField] private bool _conditionMet = false;

        /// <summary>
        /// Required: a null target makes execution report an error status.
        /// </summary>
        [SerializeField] private DGNode _targetNode;

        /// <summary>
        /// These nodes are reset after the target and before the target runs again.
        /// </summary>
        [SerializeField] private List<DGNode> _resetNodesList = new List<DGNode>();

        public DGNode Target { get { return _targetNode; } set { _targetNode = value; } }

        public List<DGNode> ResetNodes { get { return _resetNodesList; } set { _resetNodesList = value; } }

        public override int maxOutConnections { get { return 0; } }

        public override string name { get { return "<color=#00b9e8><GO TO></color>"; } }

        protected override Status OnExecute(Component agent, IBlackboard bb)
        {
            if (_targetNode == null)
            {
                return Error("Target node of GOTO node is null");
            }

            return Status.Success;
        }

        public override bool HasStoryState()
        {
            return false;
        }

        /// <summary>
        /// Continue runs first, so the target is reset and re-executed before this node's own
        /// OnExecute runs. With a null target Continue is skipped and OnExecute reports the error.
        /// </summary>
        public override void Execute()
        {
            if (_targetNode != null)
            {
                Continue();
            }
            base.Execute();
        }

        public override bool ConditionMet()
        {
            return _conditionMet;
        }

        public override void Continue()
        {
            _conditionMet = true;
            status = Status.Success;
            // Example: with target A and reset list [B, C], the calls are A.Reset, B.Reset,
            // C.Reset, then A.Execute. The later resets therefore cannot undo A's new run.
            _targetNode.Reset();
            foreach (DGNode resetNode in _resetNodesList)
            {
                resetNode.Reset();
            }

            _targetNode.Execute();
        }
    }
}
