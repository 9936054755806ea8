/*
 * Nests another DependencyGraph inside a node. Executing clones the assigned graph once, marks
 * this node active in the outer graph and starts the clone. Start, stop and pause events are
 * forwarded to the nested nodes. The node counts as met when every leaf of the nested graph is
 * met, and Continue starts this node's children and removes it from the active list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NodeCanvas.DialogueTrees;
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;
using UnityEngine;

namespace NodeCanvas.DependencyGraph
{
    [Category("Nested")]
    [Icon("BT")]
    [Description(
        "SubTree Node can be assigned an entire Sub DependencyGraph. The root node of that behaviour will be considered child node of this node and will return whatever it returns"
        )]
    [Name("SubTree")]
    public class SubTree : DGNode, IGraphAssignable
    {

        [SerializeField] [BlackboardOnly]
        private BBParameter<DependencyGraph> _subTree;
        /// <summary>
        /// Maps each assigned source graph to its clone, so a source is cloned at most once per
        /// node.
        /// </summary>
        private readonly Dictionary<DependencyGraph, DependencyGraph> instances = new Dictionary<DependencyGraph, DependencyGraph>();

        /// <summary>
        /// Assigning a graph hands it this graph's agent and blackboard. A null value is stored
        /// without that step.
        /// </summary>
        public DependencyGraph subTree { get { return _subTree.value; } set
        {
            _subTree.value = value;
            if (_subTree.value == null)
            {
                return;
            }
            _subTree.value.agent = graphAgent;
            _subTree.value.blackboard = graphBlackboard;
        } }

        public Graph nestedGraph { get { return subTree; } set { subTree = (DependencyGraph)value; } }

        public Graph[] GetInstances()
        {
            return instances.Values.ToArray();
        }

        public override string name { get { return base.name.ToUpper(); } }

        protected override Status OnExecute(Component agent, IBlackboard blackboard)
        {
            // A missing nested graph or prime node fails at once, without touching the active
            // list.
            if (subTree == null || subTree.primeNode == null)
            {
                return Status.Failure;
            }

            CheckInstance();
            DG.AddActiveNode(this);
            // The clone's own roots run here, using the agent and blackboard it received on
            // assignment.
            subTree.StartGraph();
            status = Status.Running;
            return status;
        }

        protected override void OnReset()
        {
            if (subTree != null && subTree.primeNode != null)
            {
                // Resets the nested graph recursively from its prime node.
                subTree.primeNode.Reset(true);
            }
        }

        public override void OnGraphStarted()
        {
            // Unlike the stop and pause handlers, the start handler also calls the base handler.
            base.OnGraphStarted();
            if (subTree != null)
            {
                CheckInstance();
                foreach (Node node in subTree.allNodes)
                {
                    node.OnGraphStarted();
                }
            }
        }

        public override void OnGraphStoped()
        {
            if (subTree != null)
            {
                foreach (Node node in subTree.allNodes)
                {
                    node.OnGraphStoped();
                }
            }
        }

        public override void OnGraphPaused()
        {
            if (subTree != null)
            {
                foreach (Node node in subTree.allNodes)
                {
                    node.OnGraphPaused();
                }
            }
        }

        private void CheckInstance()
        {
            // Example with source G: the first call stores clone G2 under G and sets subTree to G2
            // through the setter. Later calls find G2 among the values and return.
            if (instances.Values.Contains(subTree))
            {
                return;
            }
            if (!instances.ContainsKey(subTree))
            {
                instances[subTree] = subTree = Graph.Clone(subTree);
            }
        }

        public override bool ConditionMet()
        {
            if (subTree != null)
            {
                // The cast throws if a nested node is not an IDependencyGraphNode. A null graph,
                // or one with no leaves, counts as met.
                foreach (IDependencyGraphNode node in subTree.allNodes.Cast<IDependencyGraphNode>())
                {
                    if (node.ChildNodes.Count == 0 && !node.ConditionMet())
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public override void Continue()
        {
            status = Status.Success;
            foreach (IDependencyGraphNode node in ChildNodes)
            {
                if (node.DependencyMet())
                {
                    node.Execute();
                }
            }
            // No completion flag is set here, so ConditionMet keeps reading the nested leaves.
            DG.RemoveActiveNode(this);
        }
    }

}
