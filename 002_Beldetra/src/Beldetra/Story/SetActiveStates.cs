/*
 * Signal carrying an ActiveStates. Its constructor stores the given list reference itself in place
 * of the initialiser's empty list.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;

namespace Beldetra.Story
{
	public class SetActiveStates : Signal<ActiveStates>
	{
	}

	public class ActiveStates
	{
		public List<StoryStates> States = new List<StoryStates>();

		public ActiveStates(List<StoryStates> activeStates)
		{
			States = activeStates;
		}
	}
}
