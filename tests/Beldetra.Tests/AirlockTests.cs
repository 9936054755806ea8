using Beldetra.Loader;
using Beldetra.Story;
using Calratec;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// Leaving the ship for the planet's surface and going back in (job 24).
	/// </summary>
	public class AirlockTests
	{
		/// <summary>
		/// The surface once the French have been met: the player's animator enters the ship.
		/// </summary>
		static void shipOutside(GameObject scene)
		{
			Level.Story(StoryStates.EncounterFrench);
			Level.PlayerAnimator("ShipEnter Base Layer.Outside.ShipEnter");
		}

		[Fact]
		public void BeforeLandingTheAirlockDoorSaysSoAndStaysShut()
		{
			InsideLevel.NewGame();
			InsideLevel.LeaveSeat();
			InsideLevel.WalkTo(new Vector2(1436f, 278f));

			InsideLevel.Wheel(new Vector2(1478f, 174f), InsideLevel.Interact);

			Assert.True(Game.RunUntil(() => InsideLevel.Subtitle == "Not while we're still flying.", 60));
			Assert.False(Game.Get<ISceneLoader>().LoadInProgress());
			Game.AssertNoExceptions();
		}

		[Fact]
		public void TheAirlockDoorOpensTheOutsideLevelWhenTheExitEndsAndItStartsAtTheShipsDoor()
		{
			Level.Start("InsideImperialise", scene =>
			{
				Level.Story(StoryStates.LandOnPlanet);
				Level.PlayerAnimator("ExitShip Base Layer.Open Door.ExitShip");
			});
			Level.With("OutsideImperialise", scene => Object.FindObjectOfType<ImpOutExitAirlockDestinationId>().transform.position = new Vector3(4f, 0f, 6f));
			Game.Run(2);
			Level.Get<ProgressStorySignal>().Dispatch(StoryStates.LandOnPlanet);
			var door = Object.FindObjectOfType<AirlockDoorItemId>();
			Level.StandAt(door);

			door.GenericItem.OnInteract();

			Assert.True(Game.RunUntil(() => Game.Get<ISceneLoader>().LoadInProgress(), 300));
			Assert.Equal("InsideImperialise", Game.Scene);
			Assert.True(Game.RunUntil(() => Game.Scene == "OutsideImperialise", 300));
			Game.Run(2);
			Assert.Equal(new Vector3(4f, 0f, 6f), Level.Player.transform.position);
			Assert.True(Object.FindObjectOfType<ImperialiseOutsideItemId>().GenericItem.TheParams.Open);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void BackAtTheShipAfterTheFrenchTheDialogueEndsIntoTheShipsAirlockAndCountsTheExit()
		{
			Level.Start("OutsideImperialise", shipOutside);
			Level.With("InsideImperialise", scene => Object.FindObjectOfType<EnterImperialisePositionId>().transform.position = new Vector3(3f, 0f, -2f));
			Game.Run(2);
			Level.Get<ProgressStorySignal>().Dispatch(StoryStates.EncounterFrench);
			var ship = Object.FindObjectOfType<ImperialiseOutsideItemId>();
			Level.StandAt(ship);

			ship.GenericItem.OnInteract();

			Assert.True(Game.RunUntil(() => Game.Get<ISceneLoader>().LoadInProgress(), 300));
			Assert.True(Game.RunUntil(() => Game.Scene == "InsideImperialise", 300));
			Game.Run(2);
			FileSave file = Level.Get<GameSession>().TheFile;
			Assert.Equal((int)ImperialiseOutsideItemId.SpecialStates.ExitOne, file.GetItemSave(typeof(ImperialiseOutsideItemId).FullName).SpecialState);
			Assert.Equal(new Vector3(3f, 0f, -2f), Level.Player.transform.position);
			Assert.True(Level.Player.TheAnimator.GetBool("EnterShip"));
			Game.AssertNoExceptions();
		}

		/// <summary>
		/// The ship counts up to three entries in two bits of its saved state, and its dialogue
		/// hears the count from before the entry.
		/// </summary>
		[Theory]
		[InlineData(ImperialiseOutsideItemId.SpecialStates.Normal, 0, ImperialiseOutsideItemId.SpecialStates.ExitOne)]
		[InlineData(ImperialiseOutsideItemId.SpecialStates.ExitOne, 1, ImperialiseOutsideItemId.SpecialStates.ExitTwo)]
		[InlineData(ImperialiseOutsideItemId.SpecialStates.ExitTwo | ImperialiseOutsideItemId.SpecialStates.Open, 2, ImperialiseOutsideItemId.SpecialStates.ExitOne | ImperialiseOutsideItemId.SpecialStates.ExitTwo | ImperialiseOutsideItemId.SpecialStates.Open)]
		[InlineData(ImperialiseOutsideItemId.SpecialStates.ExitOne | ImperialiseOutsideItemId.SpecialStates.ExitTwo, 3, ImperialiseOutsideItemId.SpecialStates.ExitOne | ImperialiseOutsideItemId.SpecialStates.ExitTwo)]
		public void EnteringTheShipCountsTheExitsUpToThree(ImperialiseOutsideItemId.SpecialStates saved, int exitsBefore, ImperialiseOutsideItemId.SpecialStates after)
		{
			Level.Start("OutsideImperialise", shipOutside);
			Game.Run(2);
			Level.Get<ProgressStorySignal>().Dispatch(StoryStates.EncounterFrench);
			var ship = Object.FindObjectOfType<ImperialiseOutsideItemId>();
			ship.GenericItem.SetFromSpecialSave((int)saved);
			Level.StandAt(ship);

			ship.GenericItem.OnInteract();

			Assert.True(Game.RunUntil(() => Game.Get<ISceneLoader>().LoadInProgress(), 300));
			Assert.Equal(exitsBefore, ship.GenericItem.Dialogue.InteractTree.LocalBlackboard.GetValue<int>("Exits"));
			Assert.Equal((int)after, ship.GenericItem.SpecialState);
		}
	}
}
