/*
 * Plays the ship level through the test harness and checks which story states the story manager
 * reports as complete or active. The states are checked after play, after a save is reloaded from
 * the title screen, in a scene with no story graph, and after a signal skips ahead. The save test
 * runs in sequence: take the mug, save, restart, load, then check the states again.
 */
using System.Linq;
using Beldetra.Story;
using Beldetra.Story.Model;
using UnityEngine;
using Xunit;
using static Beldetra.Tests.InsideLevel;

namespace Beldetra.Tests
{
	/// <summary>
	/// Story progression in the ship's story graph: the states progress as the ship is
	/// played, a save keeps them and loads them back, and a state progressed before it is reached
	/// completes the states before it.
	/// </summary>
	public class StoryTests
	{
		/// <summary>
		/// Orders by enum value, so the comparison does not depend on the order in which
		/// CompleteNodes returns the states.
		/// </summary>
		static StoryStates[] sorted(System.Collections.Generic.IEnumerable<StoryStates> states)
		{
			return states.OrderBy(state => state).ToArray();
		}

		[Fact]
		public void TheStatesProgressAsTheShipIsPlayedAndASavedGameLoadsThemBack()
		{
			NewGame();
			TakeMug();
			var story = Level.Get<IStoryManager>();
			var complete = new[] { StoryStates.Intro, StoryStates.ExitChair, StoryStates.FindCup };
			Assert.Equal(complete, sorted(story.GetSerializableStoryProgress().CompleteNodes));
			Assert.True(story.isStateActive(StoryStates.GetTea));

			Settle();
			Game.Press(KeyCode.Return);
			Game.Run(30);
			ClickAt(960f, 540f);
			Game.Run(30);
			ClickAt(1500f, 800f);
			Game.Run(30);
			ClickAt(1500f, 800f);
			// The save counts as written once the slot-1 key exists in PlayerPrefs, waiting up to
			// 120 frames.
			Assert.True(Game.RunUntil(() => PlayerPrefs.HasKey("Beldetra Save Slot 1"), 120));

			Game.Restart("Initialise");
			Game.Boot();
			TitleMenu.WaitUntilIn();
			ClickAt(960f, 540f);
			// The click at 960, 540 matches TitleMenu's Middle and Continue positions, so the
			// saved game is loaded instead of a new one.
			Assert.True(Game.RunUntil(() => Game.Get<Calratec.ISceneLoader>().LoadInProgress(), 300));
			Game.Run(600);
			Game.Press(KeyCode.Space);
			Assert.True(Game.RunUntil(() => Game.Scene == "InsideImperialise", 600));
			Game.Run(5);
			// The restart loads a new level, so the manager is fetched again instead of reusing
			// the old reference.
			story = Level.Get<IStoryManager>();
			Assert.Equal(complete, sorted(story.GetSerializableStoryProgress().CompleteNodes));
			Assert.True(story.isStateActive(StoryStates.GetTea));
			Game.AssertNoExceptions();
		}

		[Fact]
		public void InASceneWithNoStoryGraphTheStoryAnswersFromAGraphOfItsOwn()
		{
			Game.Start("TitleScreen");
			Game.Run(5);
			// The manager is resolved from the title screen's own bootstrap context.
			var story = Game.Get<IStoryManager>(Object.FindObjectOfType<global::Assets.Beldetra.IoC.Context.TitleScreenBootstrap>());

			Assert.False(story.isStateActive(StoryStates.Intro));
			Assert.Empty(story.GetSerializableStoryProgress().CompleteNodes);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void ProgressingAStateNotYetReachedCompletesTheStatesBeforeItOnly()
		{
			NewGame();
			var story = Level.Get<IStoryManager>();

			Level.Get<ProgressStorySignal>().Dispatch(StoryStates.GetTea);

			Assert.True(story.isStateComplete(StoryStates.FindCup));
			Assert.True(story.isStateComplete(StoryStates.GetTea));
			Assert.True(story.isStateActive(StoryStates.HandCup));
			Assert.True(story.isStateActive(StoryStates.LandOnPlanet));
			Assert.False(story.isStateComplete(StoryStates.ExitChair));
			Game.AssertNoExceptions();
		}
	}
}
