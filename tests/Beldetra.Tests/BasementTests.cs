using Beldetra.Refactored;
using Beldetra.Story;
using Beldetra.Story.Model;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The act "Basement" and the way to the rover, played with the pointer on the ship loaded from
	/// a save of it once Aled has the drivers: the hatch, the washing-up liquid, the treadmill, the
	/// basement's ladder, the glove blown up at the compressor and the gate, the power switch and
	/// the trip, the toolbox, the cupboard's motor and Aled.
	/// </summary>
	public class BasementTests
	{
		static IStoryManager Story
		{
			get { return Level.Get<IStoryManager>(); }
		}

		/// <summary>
		/// A walk to the floor at a spot and a wedge of the wheel on the item there, then the frames
		/// until the player stands free again.
		/// </summary>
		static void use(Vector2 floor, Vector2 item, Vector2 wedge)
		{
			InsideLevel.WalkTo(floor);
			Pointer.Wheel(item.x, item.y, wedge);
			Game.Run(60);
			InsideLevel.Settle();
		}

		[Fact]
		public void TheGreasedHatchLetsEnglishDownToResetThePowerAndTheMotorFromTheUnscrewedCupboardTakesAledToTheRoverGame()
		{
			ActivitiesTests.ship();
			var progress = Level.Get<ProgressStorySignal>();
			foreach (StoryStates done in new[] { StoryStates.FindCup, StoryStates.GetTea, StoryStates.HandCup, StoryStates.AledCup, StoryStates.CockpitMinigame, StoryStates.Spilledge,
				StoryStates.FindPaperclip, StoryStates.UsePaperclipDrive, StoryStates.EjectFloppy, StoryStates.FindFloppy, StoryStates.InsertUnlockedFloppy, StoryStates.SaveDrivers,
				StoryStates.FindBatteries, StoryStates.FindController, StoryStates.CombineBatteriesController, StoryStates.HandController, StoryStates.WakeUpAled, StoryStates.HandDrivers })
			{
				progress.Dispatch(done);
				Game.Run(1);
			}
			Vector2 hatchSpot = new Vector2(727f, 375f), hatch = new Vector2(679f, 342f);

			use(new Vector2(1621f, 478f), new Vector2(1659f, 421f), InsideLevel.Interact);
			Assert.True(Story.isStateComplete(StoryStates.FindFairyLiqud));
			InsideLevel.Equip();
			use(hatchSpot, hatch, InsideLevel.Use);
			Assert.False(Story.isStateComplete(StoryStates.UseFairyLiqudHatch));
			use(hatchSpot, hatch, InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.OpenHatch), 300));
			use(hatchSpot, hatch, InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => InsideLevel.Subtitle == "I'm stuck. It needs greasing, or I need a workout.", 300));
			use(hatchSpot, hatch, InsideLevel.Use);
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.UseFairyLiqudHatch), 300));

			ActivitiesTests.use<TreadmillItemId>();
			Assert.True(Game.RunUntil(() => InsideLevel.State == PlayerState.Treadmill, 300));
			EngineHost.SetMousePosition(new Vector3(960f, 700f, 0f));
			for (int i = 0; i < 150 && !Story.isStateComplete(StoryStates.UseTreadmill); i++)
			{
				Game.Click(0);
				Game.Click(1);
				Game.Run(6);
			}
			Assert.True(Game.RunUntil(() => InsideLevel.Subtitle == "I think I'd fit through the hatch now.", 120));
			use(hatchSpot, hatch, InsideLevel.Interact);
			Assert.True(Story.isStateComplete(StoryStates.UnlockBasement));
			Assert.True(Level.Player.transform.position.x < -3.4f && Level.Player.transform.position.z < -3.1f);
			use(new Vector2(483f, 203f), new Vector2(410f, 151f), InsideLevel.Interact);
			Assert.True(Level.Player.transform.position.z > -2.95f);
			Game.Run(300);

			use(new Vector2(1478f, 464f), new Vector2(1508f, 406f), InsideLevel.Interact);
			InsideLevel.Equip();
			use(new Vector2(1665f, 228f), new Vector2(1627f, 297f), InsideLevel.Use);
			use(new Vector2(1665f, 228f), new Vector2(1627f, 297f), InsideLevel.Interact);
			var glove = Object.FindObjectOfType<RubberGloveItemId>().GenericItem;
			Assert.True(Game.RunUntil(() => glove.isOnGround(), 300));
			use(new Vector2(1420f, 174f), new Vector2(1450f, 90f), InsideLevel.Interact);
			InsideLevel.Equip();
			use(new Vector2(728f, 163f), new Vector2(713f, 77f), InsideLevel.Use);
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.OpenGate), 300));

			InsideLevel.WalkTo(new Vector2(545f, 115f));
			Pointer.Wheel(467f, 115f, InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => InsideLevel.State == PlayerState.Trip, 600));
			Assert.True(Story.isStateComplete(StoryStates.ResetPower));
			InsideLevel.ClickAt(960f, 540f);
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.TripCable), 900));

			use(new Vector2(829f, 239f), new Vector2(821f, 163f), InsideLevel.Interact);
			Assert.True(Story.isStateComplete(StoryStates.FindGermanScrewdriver));
			InsideLevel.Equip();
			use(new Vector2(981f, 278f), new Vector2(982f, 207f), InsideLevel.Use);
			Assert.True(Object.FindObjectOfType<CupboardItemId>().GenericItem.isUnlocked());
			use(new Vector2(981f, 278f), new Vector2(982f, 207f), InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.FindMotor), 300));
			InsideLevel.Equip();
			InsideLevel.WalkTo(new Vector2(1389f, 801f));
			Pointer.Wheel(1344f, 825f, InsideLevel.Use);

			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.UseMotorWithAled), 900));
			Assert.True(Game.RunUntilLoaded("Rover-Mini-Game", 900));
			Game.AssertNoExceptions();
		}
	}
}
