using Beldetra.Refactored;
using Beldetra.Story;
using UnityEngine;
using Xunit;
using Exits = ImperialiseOutsideItemId.SpecialStates;

namespace Beldetra.Tests
{
	/// <summary>
	/// Leaving the ship for the planet's surface and going back in, and the way into the
	/// rover game, played with the pointer.
	/// </summary>
	public class AirlockTests
	{
		static int savedExits()
		{
			return Level.Get<GameSession>().TheFile.GetItemSave(typeof(ImperialiseOutsideItemId).FullName).SpecialState;
		}

		[Fact]
		public void InTheFlyingShipTheAirlockRefusesAndTheScrewdriverFromTheToolboxGivenToAledStartsTheRoverGame()
		{
			Game.Start("InsideImperialise");
			bool started = false;
			Level.Get<Calratec.GameSignals>().StartGame.AddListener(() => started = true);
			Assert.True(Game.RunUntil(() => started, 3600));
			Game.Run(480);
			Menus.ClickAt(960f, 300f);
			Game.Run(300);
			Menus.ClickAt(100f, 540f);
			Assert.True(Game.RunUntil(() => InsideLevel.State == PlayerState.Normal, 300));
			Game.Run(60);
			InsideLevel.WalkTo(new Vector2(1377f, 297f));
			var notLanded = Object.FindObjectOfType<InteractNotLanded>();

			Pointer.Wheel(1535f, 174f, InsideLevel.Interact);

			Assert.True(Game.RunUntil(() => notLanded.behaviour.isRunning, 300));
			Assert.True(Game.RunUntil(() => !notLanded.behaviour.isRunning, 300));
			Assert.Equal("InsideImperialise", Game.Scene);
			InsideLevel.WalkTo(new Vector2(829f, 239f));
			Pointer.Wheel(821f, 163f, InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => OutsideTests.Story.isStateActive(StoryStates.UseScrewdriverWithAled) && InsideLevel.State == PlayerState.Normal, 300));
			InsideLevel.Equip();
			InsideLevel.WalkTo(new Vector2(1025f, 822f));
			Pointer.Wheel(902f, 825f, InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => InsideLevel.State == PlayerState.Cockpit, 300));
			Pointer.Wheel(1018f, 825f, InsideLevel.Use);

			Assert.True(Game.RunUntilLoaded("Rover-Mini-Game", 900));
		}

		/// <summary>
		/// Once the French are met the ship outside takes the player in, counting the entries in two
		/// bits of its saved state up to three; the landed ship's airlock lets the player out at the
		/// ship's door, its hatch open.
		/// </summary>
		[Fact]
		public void BackFromTheSurfaceTheAirlockOpensOntoItAndTheShipCountsTheEntriesUpToThree()
		{
			OutsideTests.MeetTheFrench();
			InsideLevel.WalkTo(new Vector2(625f, 727f));
			foreach (Exits counted in new[] { Exits.ExitOne, Exits.ExitTwo, Exits.ExitOne | Exits.ExitTwo, Exits.ExitOne | Exits.ExitTwo })
			{
				Pointer.Wheel(587f, 756f, InsideLevel.Interact);
				Assert.True(Game.RunUntilLoaded("InsideImperialise", 600));
				Assert.Equal((int)counted, savedExits());
				Assert.True(Game.RunUntil(() => Level.Player.transform.position == new Vector3(5f, 0f, -5.5f) && InsideLevel.State == PlayerState.Normal, 300));

				Pointer.Wheel(1535f, 174f, InsideLevel.Interact);

				Assert.True(Game.RunUntilLoaded("OutsideImperialise", 600));
				Assert.True(Game.RunUntil(() => Level.Player.transform.position == new Vector3(74f, 7.068f, 34f) && InsideLevel.State == PlayerState.Normal, 300));
				Assert.True(Object.FindObjectOfType<ImperialiseOutsideItemId>().GenericItem.TheParams.Open);
			}
			Game.AssertNoExceptions();
		}
	}
}
