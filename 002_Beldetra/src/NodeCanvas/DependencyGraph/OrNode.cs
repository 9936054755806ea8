/*
 * An OR join that continues as soon as it is executed. It marks itself met and starts each child
 * whose dependencies hold. DependencyMet reports true when any parent's condition is met.
 */
using Calratec.DialogueTrees;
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
    [Description("Continues when any dependency is met")]
    [Icon("Selector")]
    [Name("OR")]
    public class OrNode : DGNode
    {
        [SerializeField] private bool _conditionMet = false;

        public override bool IsComplete { get { return _conditionMet; } }

        protected override Status OnExecute(Component agent, IBlackboard blackboard)
        {
            status = ConditionMet() ? Status.Success : Status.Running;
            
            return status;
        }

        public override void Execute()
        {
            // Continue runs before the base run, so OnExecute already sees the condition met and
            // returns Success.
            Continue();
            base.Execute();
        }
        
        public override bool HasStoryState()
        {
            return false;
        }

        public override bool DependencyMet()
        {
            // Returns true at the first met parent and false when there are no parents. Example:
            // parents that are unmet and then met give true at the second one.
            foreach (IDependencyGraphNode node in ParentNodes)
            {
                if (node.ConditionMet())
                {
                    return true;
                }
            }
            return false;
        }

        public override bool ConditionMet()
        {
            return _conditionMet;
        }

        public override void Reset()
        {
            // Clears only this node; its children and the graph's lists are left as they are.
            _conditionMet = false;
            status = Status.Resting;
        }

        public override void Continue()
        {
            _conditionMet = true;
            status = Status.Success;
            foreach (IDependencyGraphNode node in ChildNodes)
            {
                if (node.DependencyMet())
                {
                    node.Execute();
                }
            }
        }
    }
}
