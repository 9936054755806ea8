/*
 * Carries the StoryStates that StoryManagerImpl advances in the dependency graph.
 */
using strange.extensions.signal.impl;

namespace Beldetra.Story
{
    public class ProgressStorySignal : Signal<StoryStates>
	{

	}
}
