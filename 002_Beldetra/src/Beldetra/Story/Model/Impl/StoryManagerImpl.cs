/*
 * Answers story queries and applies story progress against a dependency graph whose nodes carry
 * StoryStates. The graph comes from the scene's DependencyGraphOwner when one exists, otherwise
 * from a standalone graph created on demand. Load stops the graph, restarts the owner, rewires the
 * listeners and replays the saved complete and active states, bracketed by the recap manager's
 * init and finish calls. After that, ProgressStorySignal advances matching nodes and updates
 * achievements.
 */
using System;
using System.Collections.Generic;
using Calratec;
using Calratec.Data;
using NodeCanvas.DependencyGraph;
using NodeCanvas.BehaviourTrees;
using Beldetra.Achievements;
using strange.extensions.signal.impl;

namespace Beldetra.Story.Model.Impl
{
	public class StoryManagerImpl : IStoryManager
	{
		[Inject]
		public ProgressStorySignal progressStorySignal { get; set; }

		[Inject]
		public StorySignals TheStorySignals { get; set; }

		[Inject]
		public IStoryRecapManager StoryRecapManager { get; set; }

		[Inject]
		public IAchievementManager AchievementManager { get; set; }

		private DependencyGraph _dependencyGraph;
		private DependencyGraphOwner _owner;

		public IDependencyGraph DependencyGraph
		{
			get
			{
				// The scene owner's graph takes precedence over any graph set through the setter.
				if (Owner != null)
				{
					return Owner.behaviour;
				}
				if (_dependencyGraph == null)
				{
					UnityEngine.Debug.LogWarning("Creating new dependency graph");
					_dependencyGraph = UnityEngine.ScriptableObject.CreateInstance<DependencyGraph>();
				}
				return _dependencyGraph;
			}
			set
			{
				_dependencyGraph = (DependencyGraph)value;
			}
		}

		private DependencyGraphOwner Owner
		{
			get
			{
				// The lookup is retried on each get while no owner exists, and the first success
				// also stores the owner's graph in _dependencyGraph.
				if (_owner == null)
				{
					_owner = UnityEngine.Object.FindObjectOfType<DependencyGraphOwner>();
					if (_owner != null)
					{
						DependencyGraph = _owner.behaviour;
					}
				}
				return _owner;
			}
		}

		public bool isStateActive(StoryStates state)
		{
			foreach (DGNode node in DependencyGraph.ActiveNodes)
			{
				if (node.HasStoryState() && node.StoryState == state)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Only the first node carrying the state decides, by its IsInactive value, and a state
		/// that no node carries counts as inactive.
		/// </summary>
		public bool isStateInactive(StoryStates state)
		{
			foreach (DGNode node in DependencyGraph.AllNodes)
			{
				if (node.HasStoryState() && node.StoryState == state)
				{
					return node.IsInactive;
				}
			}
			return true;
		}

		/// <summary>
		/// As above, the first matching node decides, here by ConditionMet, and an unknown state is
		/// not complete.
		/// </summary>
		public bool isStateComplete(StoryStates state)
		{
			foreach (DGNode node in DependencyGraph.AllNodes)
			{
				if (node.HasStoryState() && node.StoryState == state)
				{
					return node.ConditionMet();
				}
			}
			return false;
		}

		public StoryProgress GetSerializableStoryProgress()
		{
			StoryProgress theSave = new StoryProgress();
			foreach (DGNode complete in DependencyGraph.CompleteNodes)
			{
				theSave.CompleteNodes.Add(complete.StoryState);
			}
			foreach (DGNode active in DependencyGraph.ActiveNodes)
			{
				theSave.ActiveNodes.Add(active.StoryState);
			}
			return theSave;
		}

		public void Load(StoryProgress progress)
		{
			StoryRecapManager.StoryTreeInit();
			DependencyGraph.Stop();

			// Listeners are attached before the saved states are replayed, so any
			// StoryStateEntered, StoryStateExited or MilestoneFinished raised during the replay
			// reaches StorySignals.
			Owner.StartBehaviour();
			AddProgressListener();

			foreach (StoryStates node in progress.CompleteNodes)
			{
				DependencyGraph.CompleteNode(node);
			}
			foreach (StoryStates node in progress.ActiveNodes)
			{
				DependencyGraph.AddActiveNode(node);
			}

			StoryRecapManager.StoryTreeLoadFinished();
		}

		public void Reset()
		{
			DependencyGraph.Stop();
		}

		[PostConstruct]
		public void OnConstruct()
		{

		}

		SignalHandler theSignalHandler;

		public void AddProgressListener()
		{
			// A repeat call drops every earlier subscription first, so repeated loads do not
			// dispatch twice.
			if (theSignalHandler == null)
			{
				theSignalHandler = new SignalHandler();
			}
			else
			{
				theSignalHandler.RemoveAll();
			}

			theSignalHandler.AddActionToSignal<StoryStates>(HandleStorySignal, progressStorySignal);

			theSignalHandler.AddActionToSignal<StoryStates>(state => TheStorySignals.OnStoryStateEnter.Dispatch(state), DependencyGraph.StoryStateEntered);
			theSignalHandler.AddActionToSignal<StoryStates>(state => TheStorySignals.OnStoryStateExit.Dispatch(state), DependencyGraph.StoryStateExited);
			theSignalHandler.AddActionToSignal(() => TheStorySignals.NewStoryRecap.Dispatch(), DependencyGraph.MilestoneFinished);
		}

		private void HandleStorySignal(StoryStates state)
		{
			List<IDependencyGraphNode> nodes = new List<IDependencyGraphNode>();

			foreach (DGNode node in DependencyGraph.ActiveNodes)
			{
				if (node.HasStoryState() && node.StoryState == state)
				{
					nodes.Add(node);
				}
			}

			// Active nodes with the state are continued. Only when none is active are all
			// incomplete nodes with that state completed directly, so progressing a state before
			// its node activates still completes it.
			if (nodes.Count > 0)
			{
				foreach(IDependencyGraphNode node in nodes)
				{
					node.Continue();
				}
			}
			else
			{
				foreach (DGNode node in DependencyGraph.AllNodes)
				{
					if (node.HasStoryState() && node.StoryState == state && !node.IsComplete)
					{
						nodes.Add(node);
					}
				}

				foreach (IDependencyGraphNode node in nodes)
				{
					node.CompleteNode();
				}
			}

			// The progress value is floored before it is reported, so 42.7 becomes 42.
			AchievementManager.UpdateStoryProgress(UnityEngine.Mathf.FloorToInt(GetCompletionProgress()));
			AchievementManager.UpdateMilestone(GetStoryMetadata().Id);
		}
		
		public float GetCompletionProgress()
		{
			return DependencyGraph.GetProgress();
		}

		public IStoryMetadata GetStoryMetadata()
		{
			return DependencyGraph.GetCurrentMilestone();
		}
	}
}
