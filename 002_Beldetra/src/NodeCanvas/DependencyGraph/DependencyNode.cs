/*
 * A dependency node tied to one story state, which becomes complete only when Continue is called
 * on it. Executing marks it active and returns Success if it is already met, otherwise Running.
 * Continue records completion in the graph, starts each child whose dependencies now hold, fires
 * the milestone signal when flagged, then leaves the active list. Reset undoes completion and
 * resets any active children.
 */
using System;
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
    [Name("Dependency")]
    [Description("")]
    public class DependencyNode : DGNode
    {
        /// <summary>
        /// These flags are runtime only, so they start false after loading, while weight, milestone
        /// flag, metadata and state are serialized.
        /// </summary>
        [NonSerialized] public bool _conditionMet = false;

        [NonSerialized] public bool _isActive;

        [SerializeField] public float _Weight;

        [SerializeField] public bool Milestone;

        [SerializeField] public StoryMetadataSO _StoryMetadata;
        [SerializeField] private StoryStates _state;

        public override float Weight { get { return _Weight; } }

        public override bool IsMilestone { get { return Milestone; } }

        public override StoryMetadataSO StoryMetadata { get { return _StoryMetadata; } }

        public override bool IsActive { get { return _isActive; } }

        public override bool IsInactive { get { return !IsActive && !IsComplete; } }

        public override bool IsComplete { get { return _conditionMet; } }

        public override bool showCommentsBottom { get { return false; } }

        /// <summary>
        /// Setting State also refreshes the stored display name, so assign through this property.
        /// </summary>
        public StoryStates State { get { return _state; } set { _state = value; _stateName = _state.GetDescription(); } }

        public override string name
        {
            get { return string.Format("#{0} {1}", ID, _state.GetDescription()); }
        }

        protected override Status OnExecute(Component agent, IBlackboard blackboard)
        {
            status = ConditionMet() ? Status.Success : Status.Running;
            _isActive = true;
            return status;
        }

        public override bool HasStoryState()
        {
            return true;
        }

        public override StoryStates StoryState { get { return State; } }

        public override bool ConditionMet()
        {
            return _conditionMet;
        }

        public override void Continue()
        {
            _isActive = false;
            _conditionMet = true;
            DG.CompleteNode(this);
            status = Status.Success;
            // Children are started before this node's milestone and exit signals fire, so
            // listeners may see a child enter before this node exits.
            foreach (IDependencyGraphNode node in ChildNodes)
            {
                if (node.DependencyMet())
                {
                    node.Execute();
                }
            }

            if (IsMilestone)
            {
                DG.MilestoneFinished.Dispatch();
            }
            
            DG.RemoveActiveNode(this);
        }

        public override void Reset()
        {
            _conditionMet = false;
            status = Status.Resting;
            // Taken out of the graph's public complete list directly, so progress no longer counts
            // it.
            if (DG.CompleteNodes.Contains(this))
            {
                DG.CompleteNodes.Remove(this);
            }
            DG.RemoveActiveNode(this);
            
            // Only active children are reset; completed children keep their state.
            foreach (IDependencyGraphNode node in ChildNodes)
            {
                if (node.IsActive)
                {
                    node.Reset();
                }
            }
        }
    }
}
