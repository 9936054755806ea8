using System.Collections.Generic;

namespace NodeCanvas.DependencyGraph
{
	/// <summary>
	/// A node of the dependency graph as its parents, children and the story manager see it.
	/// </summary>
	public interface IDependencyGraphNode
	{
		bool IsActive { get; }
		bool IsComplete { get; }
		List<IDependencyGraphNode> ChildNodes { get; }

		bool DependencyMet();
		bool ConditionMet();
		void Execute();
		void Continue();
		void CompleteNode();
		void Reset();
		StoryMetadataSO GetLastMilestone();
	}
}
