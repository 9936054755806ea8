using System.Collections.Generic;
using Beldetra.Story;
using strange.extensions.signal.impl;

namespace NodeCanvas.DependencyGraph
{
	/// <summary>
	/// The story's dependency graph as the story manager and the graph's nodes see it.
	/// </summary>
	public interface IDependencyGraph
	{
		List<DGNode> AllNodes { get; }
		List<DGNode> ActiveNodes { get; }
		List<DGNode> CompleteNodes { get; }

		Signal<StoryStates> StoryStateEntered { get; }
		Signal<StoryStates> StoryStateExited { get; }
		Signal MilestoneFinished { get; }

		void AddNode(DGNode node);
		void AddActiveNode(DGNode node);
		void AddActiveNode(StoryStates nodeState);
		void RemoveActiveNode(DGNode node);
		void CompleteNode(DGNode node);
		void CompleteNode(StoryStates nodeState);

		float GetProgress();
		IStoryMetadata GetCurrentMilestone();
		void Stop();
	}
}
