/*
 * Runs a story dependency graph. Nodes move through an active list and a complete list that the
 * graph keeps. Starting the graph executes every parentless node plus the prime node, unless that
 * node is already complete, active or met. Joining and leaving the active list fires
 * StoryStateEntered and StoryStateExited, and milestone nodes fire MilestoneFinished through the
 * shared signals. A separate list filled through AddNode lets outside code activate or complete
 * nodes by StoryStates and drives the weighted progress figure and the current milestone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NodeCanvas;
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;
using Beldetra.Story;
using strange.extensions.signal.impl;
using UnityEngine;

namespace NodeCanvas.DependencyGraph
{
    [AddComponentMenu("DG")]
    public class DependencyGraph : Graph, IDependencyGraph
    {
        /// <summary>
        /// These are the graph's roots, rebuilt on each start.
        /// </summary>
        [NonSerialized] private readonly List<DGNode> primeNodes = new List<DGNode>();

        /// <summary>
        /// Filled only through AddNode and used for state lookup and progress. It is separate from
        /// the base graph's allNodes.
        /// </summary>
        [NonSerialized] private readonly List<DGNode> _AllNodes = new List<DGNode>();

        [NonSerialized] private readonly List<DGNode> activeNodes = new List<DGNode>();

        /// <summary>
        /// Public and mutable; DependencyNode.Reset removes nodes from it directly.
        /// </summary>
        [NonSerialized] public readonly List<DGNode> completeNodes = new List<DGNode>();
        
        private readonly Signal<StoryStates> _storyStateEntered = new Signal<StoryStates>();
        public Signal<StoryStates> StoryStateEntered => _storyStateEntered;

        private readonly Signal<StoryStates> _storyStateExited = new Signal<StoryStates>();
        public Signal<StoryStates> StoryStateExited => _storyStateExited;

        private readonly Signal _milestoneFinished = new Signal();
        public Signal MilestoneFinished => _milestoneFinished;

        protected override void OnGraphStarted()
        {
            primeNodes.Clear();
            try
            {
                // A parentless node counts as a root. The prime node is added even if it has
                // parents.
                foreach (DGNode node in allNodes)
                    if (node.ParentNodes.Count == 0)
                        primeNodes.Add(node);
                if (!primeNodes.Contains((DGNode)primeNode)) primeNodes.Add((DGNode)primeNode); 
            }
            catch (InvalidCastException)
            {
                // If a node is not a DGNode, the scan stops there, and the roots collected so far
                // still run.
                Debug.LogError("Could not cast node to type DGNode");
            }
            foreach (var node in primeNodes)
                if (!completeNodes.Contains(node) && !activeNodes.Contains(node) && !node.ConditionMet())
                    node.Execute();
        }

        public void AddNode(DGNode node)
        {
            _AllNodes.Add(node);
        }

        public void AddActiveNode(DGNode node)
        {
            // A duplicate only logs a warning. A complete node is ignored and no signal fires.
            if (activeNodes.Contains(node)) Debug.LogWarning("Trying to add node that is already active: " + node.StoryState);
            else if (!node.IsComplete)
            {
                activeNodes.Add(node);
                StoryStateEntered.Dispatch(node.StoryState);
            }
        }

        public void AddActiveNode(StoryStates nodeState)
        {
            // Activation goes through the node's own Execute rather than the list. An unknown
            // state does nothing.
            DGNode curNode = GetNode(nodeState);
            if (curNode != null)
            {
                curNode.Execute();
            }
        }

        public void RemoveActiveNode(DGNode node)
        {
            activeNodes.Remove(node);
            // The exit signal fires even if the node was not in the list.
            StoryStateExited.Dispatch(node.StoryState);
        }

        public void CompleteNode(DGNode node)
        {
            // There is no duplicate check, so completing a node twice lists it twice.
            completeNodes.Add(node);
        }

        public void CompleteNode(StoryStates nodeState)
        {
            DGNode curNode = GetNode(nodeState);
            if (curNode != null)
            {
                curNode.CompleteNode();
            }
        }
        
        private DGNode GetNode(StoryStates nodeState)
        {
            // Searches the AddNode list, not allNodes, and returns the first match.
            foreach (var node in AllNodes)
            {
                if (node.StoryState == nodeState)
                {
                    return node;
                }
            }
            return null;
        }
        
        public override Type baseNodeType { get { return typeof(DGNode); } }

        public override bool requiresAgent { get { return false; } }

        public override bool requiresPrimeNode { get { return false; } }

        public override bool autoSort { get { return true; } }

        public override bool useLocalBlackboard { get { return false; } }

        public virtual List<DGNode> AllNodes { get { return _AllNodes; } }

        public virtual List<DGNode> ActiveNodes { get { return activeNodes; } }

        public virtual List<DGNode> CompleteNodes { get { return completeNodes; } }

        public float GetProgress()
        {
            float weights = 0.0f;
            float completedWeights = 0.0f;
            foreach (var node in AllNodes)
            {
                weights += node.Weight;
                if (node.IsComplete)
                {
                    completedWeights += node.Weight;
                }
            }

            // Returns a weighted percentage. Example: weights 2, 3 and 5 with the first two
            // complete give 5 / 10 * 100 = 50. A zero total weight returns 0.
            return weights > 0 ? ((completedWeights / weights) * 100) : 0;
        }

        public IStoryMetadata GetCurrentMilestone()
        {
            // Reads from the prime node. GetLastMilestone's result wins when it is not null;
            // otherwise the prime node's own metadata is returned.
            var firstMilestone = ((DGNode)primeNode).StoryMetadata;
            var lastMilestone = ((DGNode)primeNode).GetLastMilestone();
            if (lastMilestone != null)
            {
                return lastMilestone;
            }
            return firstMilestone;
        }

        public void StartGraph()
        {
            if (!isRunning)
            {
                // The list is cleared only when the graph is not running. After a fresh start,
                // lookups by state find nothing until nodes are added again.
                _AllNodes.Clear();
            }            
            // Starts with no agent or blackboard, which is allowed because requiresAgent and
            // useLocalBlackboard are false.
            StartGraph(null, null);
        }
        
        public void Stop()
        {
            Stop(true);
        }

        protected override void OnGraphStoped()
        {
            // Stopping forgets active and complete state but keeps the AddNode list and the roots.
            ActiveNodes.Clear();
            CompleteNodes.Clear();
        }
    }
}
