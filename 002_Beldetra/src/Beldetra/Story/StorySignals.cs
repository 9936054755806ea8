using strange.extensions.signal.impl;

namespace Beldetra.Story
{
	public class StorySignals
	{
		/// <summary>
		/// Signal for when a story state goes from inactive to active
		/// </summary>
		public Signal<StoryStates> OnStoryStateEnter = new Signal<StoryStates>();
		/// <summary>
		/// Signal for when a story state goes from active to complete
		/// </summary>
		public Signal<StoryStates> OnStoryStateExit = new Signal<StoryStates>();

		/// <summary>
		/// Raised when a story milestone finishes, so a recap can be shown.
		/// </summary>
		public Signal NewStoryRecap = new Signal();
	}
}
