using Beldetra.Refactored;
using Beldetra.Story;
using Beldetra.Story.Model;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The act "Basement" and the way to the rover, played with the pointer on the ship loaded from
	/// a save of it, the story moved on by its signal through the act before until Aled has the
	/// drivers: the hatch, the washing-up liquid, the treadmill, the basement's ladder, the glove
	/// blown up at the compressor and the gate, the power switch and the trip, the toolbox, the
	/// cupboard's motor and Aled.
	/// </summary>
	public class BasementTests
	{
		static IStoryManager Story
		{
			get { return Level.Get<IStoryManager>(); }
		}

		/// <summary>
		/// A click on the floor, and the frames the walk there takes.
		/// </summary>
		static void walk(Vector2 floor)
		{
			InsideLevel.Settle();
			InsideLevel.ClickAt(floor);
			Game.Run(700);
			InsideLevel.Settle();
		}

		/// <summary>
		/// The wheel opened on the item once its button has come up for it, by a click where the
		/// button stands, and a wedge picked; then the frames until the player stands free.
		/// </summary>
		static void wheel<T>(Vector2 wedge) where T : ItemId
		{
			var id = Object.FindObjectOfType<T>();
			var wheel = Object.FindObjectOfType<Beldetra.InteractionWheel.InteractionWheelId>();
			Assert.True(Game.RunUntil(() => Level.Get<Calratec.InteractionWheelSignals>().GetNowItem() == id.Item, 300));
			Game.Run(60);
			Assert.True(Game.RunUntil(() => EngineHost.AnimatorState(wheel.TheAnimator) == "Base Layer.button-idle", 300));
			InsideLevel.Wheel(wheel.WheelTransform.position, wedge);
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
			Vector2 hatchSpot = new Vector2(727f, 375f);

			walk(new Vector2(1621f, 478f));
			wheel<WashyLiquidItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.FindFairyLiqud), 300));
			InsideLevel.Equip();
			walk(hatchSpot);
			wheel<HatchItemId>(InsideLevel.Use);
			Assert.False(Story.isStateComplete(StoryStates.UseFairyLiqudHatch));
			wheel<HatchItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.OpenHatch), 300));
			wheel<HatchItemId>(InsideLevel.Interact);
			Assert.False(Story.isStateComplete(StoryStates.UnlockBasement));
			wheel<HatchItemId>(InsideLevel.Use);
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
			Assert.True(Game.RunUntil(() => Story.isStateActive(StoryStates.UnlockBasement) && InsideLevel.State == PlayerState.Normal, 300));
			walk(hatchSpot);
			wheel<HatchItemId>(InsideLevel.Interact);
			Assert.True(Story.isStateComplete(StoryStates.UnlockBasement));
			Assert.True(Game.RunUntil(() => Level.Player.transform.position.x < -3.4f && Level.Player.transform.position.z < -3.1f && InsideLevel.State == PlayerState.Normal, 300));
			walk(new Vector2(483f, 203f));
			wheel<HatchLadderItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => Level.Player.transform.position.z > -2.95f && InsideLevel.State == PlayerState.Normal, 300));
			Game.Run(600);

			walk(new Vector2(1478f, 464f));
			wheel<RubberGloveItemId>(InsideLevel.Interact);
			InsideLevel.Equip();
			walk(new Vector2(1665f, 228f));
			wheel<AirCompressorItemId>(InsideLevel.Use);
			wheel<AirCompressorItemId>(InsideLevel.Interact);
			var glove = Object.FindObjectOfType<RubberGloveItemId>().GenericItem;
			Assert.True(Game.RunUntil(() => glove.isOnGround(), 300));
			walk(new Vector2(1420f, 174f));
			wheel<RubberGloveItemId>(InsideLevel.Interact);
			InsideLevel.Equip();
			walk(new Vector2(728f, 163f));
			wheel<ParkGateItemId>(InsideLevel.Use);
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.OpenGate), 300));

			walk(new Vector2(545f, 115f));
			var powerSwitch = Object.FindObjectOfType<PowerSwitchItemId>();
			Assert.True(Game.RunUntil(() => Level.Get<Calratec.InteractionWheelSignals>().GetNowItem() == powerSwitch.Item, 300));
			Game.Run(60);
			Pointer.Wheel(467f, 115f, InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => InsideLevel.State == PlayerState.Trip, 600));
			Assert.True(Story.isStateComplete(StoryStates.ResetPower));
			InsideLevel.ClickAt(960f, 540f);
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.TripCable), 900));

			walk(new Vector2(829f, 239f));
			wheel<ToolboxItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.FindGermanScrewdriver) && InsideLevel.State == PlayerState.Normal, 300));
			InsideLevel.Equip();
			walk(new Vector2(981f, 278f));
			wheel<CupboardItemId>(InsideLevel.Use);
			Assert.True(Game.RunUntil(() => Object.FindObjectOfType<CupboardItemId>().GenericItem.isUnlocked() && InsideLevel.State == PlayerState.Normal, 300));
			wheel<CupboardItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.FindMotor) && InsideLevel.State == PlayerState.Normal, 300));
			InsideLevel.Equip();
			walk(new Vector2(1389f, 801f));
			wheel<AledItemId>(InsideLevel.Use);

			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.UseMotorWithAled), 900));
			Assert.True(Game.RunUntilLoaded("Rover-Mini-Game", 900));
			Game.AssertNoExceptions();
		}
	}
}
