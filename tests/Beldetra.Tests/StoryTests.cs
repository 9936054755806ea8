using System.Collections.Generic;
using System.Linq;
using Beldetra.Story;
using Beldetra.Story.Model;
using Calratec.Extensions;
using NodeCanvas.DependencyGraph;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// Story progression (job 20) and the dependency graph's rules: a node activates when its
	/// parents complete (all of them, or any one through an OR), a progress on an inactive state
	/// completes its ancestors, a GO TO restarts its target, and the saved states load back.
	/// </summary>
	public class StoryTests
	{
		/// <summary>
		/// The level's story graph, in place of its asset: its start node, then the nodes the test
		/// links after it.
		/// </summary>
		class Graph
		{
			public DependencyGraph Asset;
			public DependencyNode Start;

			public Graph()
			{
				Asset = Level.Root().GetComponentInChildren<DependencyGraphOwner>().behaviour;
				Start = (DependencyNode)Asset.primeNode;
				Start.State = StoryStates.Intro;
			}

			public T Add<T>(params DGNode[] parents) where T : DGNode
			{
				T node = Asset.AddNode<T>();
				foreach (DGNode parent in parents)
				{
					Asset.ConnectNodes(parent, node);
				}
				return node;
			}

			public DependencyNode State(StoryStates state, params DGNode[] parents)
			{
				DependencyNode node = Add<DependencyNode>(parents);
				node.State = state;
				return node;
			}
		}

		static void progress(StoryStates state)
		{
			Level.Get<ProgressStorySignal>().Dispatch(state);
		}

		static StoryProgress saved(string key)
		{
			return PlayerPrefs.GetString(key).DeserializeJsonToObject<FileSave>().TheStoryProgress;
		}

		[Fact]
		public void ProgressingTheActiveStateActivatesTheNextAndASaveKeepsBoth()
		{
			Game.Reset();
			FileSave file = InsideLevel.Save(PlayerLevelState.Normal);
			file.TheStoryProgress.CompleteNodes.Add(StoryStates.Intro);
			file.TheStoryProgress.ActiveNodes.Add(StoryStates.ExitChair);
			InsideLevel.Play(file, scene =>
			{
				var graph = new Graph();
				graph.State(StoryStates.InteractTutorial, graph.State(StoryStates.ExitChair, graph.Start));
			});
			var story = Level.Get<IStoryManager>();
			var entered = new List<StoryStates>();
			Level.Get<StorySignals>().OnStoryStateEnter.AddListener(entered.Add);
			Assert.True(story.isStateActive(StoryStates.ExitChair));

			progress(StoryStates.ExitChair);
			Assert.Equal(new[] { StoryStates.InteractTutorial }, entered);
			Assert.True(story.isStateComplete(StoryStates.ExitChair));

			Level.Get<GameSessionController>().SavePersist(1);
			Game.Run(2);
			StoryProgress slot = saved("Beldetra Save Slot 2");
			Assert.Equal(new[] { StoryStates.Intro, StoryStates.ExitChair }, slot.CompleteNodes);
			Assert.Equal(new[] { StoryStates.InteractTutorial }, slot.ActiveNodes);
			Game.AssertNoExceptions();
		}

		static Graph graph;

		/// <summary>
		/// A new game's level with the story graph the test builds; the start node is active.
		/// </summary>
		static IStoryManager story(System.Action<Graph> nodes)
		{
			InsideLevel.Start(scene =>
			{
				graph = new Graph();
				nodes(graph);
			});
			return Level.Get<IStoryManager>();
		}

		static StoryStates[] active(IStoryManager story)
		{
			return story.DependencyGraph.ActiveNodes.Select(node => node.StoryState).OrderBy(state => state).ToArray();
		}

		// Start -> ExitChair, LeaveCockpit; both -> InteractTutorial; either -> OR -> InventoryOpened.
		static void joins(Graph g)
		{
			DependencyNode exitChair = g.State(StoryStates.ExitChair, g.Start);
			DependencyNode leaveCockpit = g.State(StoryStates.LeaveCockpit, g.Start);
			g.State(StoryStates.InteractTutorial, exitChair, leaveCockpit);
			g.State(StoryStates.InventoryOpened, g.Add<OrNode>(exitChair, leaveCockpit));
		}

		[Fact]
		public void ANodeWaitsForAllItsParentsAndAnOrNodeForAnyOne()
		{
			IStoryManager story = StoryTests.story(joins);
			Assert.Equal(new[] { StoryStates.Intro }, active(story));

			progress(StoryStates.Intro);
			Assert.Equal(new[] { StoryStates.ExitChair, StoryStates.LeaveCockpit }, active(story));
			progress(StoryStates.ExitChair);
			Assert.Equal(new[] { StoryStates.LeaveCockpit, StoryStates.InventoryOpened }, active(story));
			Assert.True(story.isStateInactive(StoryStates.InteractTutorial));
			progress(StoryStates.LeaveCockpit);
			Assert.Equal(new[] { StoryStates.InteractTutorial, StoryStates.InventoryOpened }, active(story));
		}

		[Fact]
		public void ProgressingAStateNotYetReachedCompletesItsAncestorsFirst()
		{
			IStoryManager story = StoryTests.story(joins);

			progress(StoryStates.InteractTutorial);

			Assert.Equal(new[] { StoryStates.Intro, StoryStates.ExitChair, StoryStates.LeaveCockpit, StoryStates.InteractTutorial },
				story.GetSerializableStoryProgress().CompleteNodes.OrderBy(state => state));
			Assert.Equal(new[] { StoryStates.InventoryOpened }, active(story));
		}

		[Fact]
		public void AGoToResetsItsTargetAndTheListedNodesAndActivatesTheTargetAgain()
		{
			IStoryManager story = StoryTests.story(g =>
			{
				DependencyNode exitChair = g.State(StoryStates.ExitChair, g.Start);
				DependencyNode leaveCockpit = g.State(StoryStates.LeaveCockpit, exitChair);
				GoToNode loop = g.Add<GoToNode>(leaveCockpit);
				loop.Target = exitChair;
				loop.ResetNodes.Add(leaveCockpit);
			});
			progress(StoryStates.Intro);
			progress(StoryStates.ExitChair);

			progress(StoryStates.LeaveCockpit);

			Assert.Equal(new[] { StoryStates.ExitChair }, active(story));
			Assert.False(story.isStateComplete(StoryStates.LeaveCockpit));
			Assert.Equal(new[] { StoryStates.Intro }, story.GetSerializableStoryProgress().CompleteNodes);
		}

		[Fact]
		public void SavedStatesLoadBackCompleteBeforeActive()
		{
			IStoryManager story = StoryTests.story(joins);
			progress(StoryStates.Intro);
			progress(StoryStates.ExitChair);
			StoryProgress save = story.GetSerializableStoryProgress();

			story = StoryTests.story(joins);
			Assert.Equal(new[] { StoryStates.Intro }, active(story));
			story.Load(save);

			Assert.Equal(new[] { StoryStates.LeaveCockpit, StoryStates.InventoryOpened }, active(story));
			Assert.Equal(save.CompleteNodes, story.GetSerializableStoryProgress().CompleteNodes);
			Assert.True(story.isStateInactive(StoryStates.InteractTutorial));
			Game.AssertNoExceptions();
		}
	}
}
