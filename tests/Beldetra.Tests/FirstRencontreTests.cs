using Beldetra.Inventory;
using Beldetra.Refactored;
using Beldetra.Story;
using Beldetra.Story.Model;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The act "First Rencontre" after the landing, played with the pointer from the surface
	/// loaded as the rover game leaves it: in the landed ship the cheese, the trowel and the metal
	/// detector; on the surface the rock, the French answering the cheese, the washing machine and
	/// the flagpole.
	/// </summary>
	public class FirstRencontreTests
	{
		static readonly Vector2 FridgeSpot = new Vector2(1670f, 563f), ShrubberySpot = new Vector2(1611f, 700f), CatLitterSpot = new Vector2(1460f, 700f);

		static bool Has<T>() where T : ItemId
		{
			var item = (GrabbableItem)Object.FindObjectOfType<T>().Item;
			return Level.Get<InventorySlotManager>().HasItem(item);
		}

		/// <summary>
		/// The wheel opened on the item once its button has come up for it, by a click where the
		/// button stands, and a wedge picked.
		/// </summary>
		internal static void wheel<T>(Vector2 wedge) where T : ItemId
		{
			var id = Object.FindObjectOfType<T>();
			var wheel = Object.FindObjectOfType<Beldetra.InteractionWheel.InteractionWheelId>();
			Assert.True(Game.RunUntil(() => Level.Get<Calratec.InteractionWheelSignals>().GetNowItem() == id.Item, 300));
			Game.Run(60);
			Assert.True(Game.RunUntil(() => EngineHost.AnimatorState(wheel.TheAnimator) == "Base Layer.button-idle", 300));
			InsideLevel.Wheel(wheel.WheelTransform.position, wedge);
		}

		/// <summary>
		/// The item of a slot of the inventory (0 the lowest) made the one in hand, standing or in
		/// the pilot's seat.
		/// </summary>
		internal static void equip(int slot)
		{
			Assert.True(Game.RunUntil(() => !Level.Get<Calratec.Dialog.IDialogueModel>().IsPlaying && (InsideLevel.State == PlayerState.Normal || InsideLevel.State == PlayerState.Cockpit), 300));
			InsideLevel.ClickAt(1800f, 100f);
			Assert.True(Game.RunUntil(() => Level.Get<InventoryPointerInputContext>().IsInExamineState(), 200));
			Game.Run(60);
			InsideLevel.ClickAt(1800f, 250f + 120f * slot);
			Game.Run(20);
			InsideLevel.ClickAt(1550f, 290f + 120f * slot);
			Assert.True(Game.RunUntil(() => !Level.Get<InventoryPointerInputContext>().IsInExamineState(), 200));
			RectTransform menu = Object.FindObjectOfType<InventoryMono>().SlotManager.ExamineMenu;
			Assert.True(Game.RunUntil(() => !menu.gameObject.activeInHierarchy, 200));
		}

		/// <summary>
		/// The French met on the surface, the player goes back into the ship, which has landed.
		/// </summary>
		internal static void LandedShip()
		{
			OutsideTests.MeetTheFrench();
			InsideLevel.WalkTo(new Vector2(625f, 727f));
			Pointer.Wheel(587f, 756f, InsideLevel.Interact);
			Assert.True(Game.RunUntilLoaded("InsideImperialise", 600));
			Assert.True(Game.RunUntil(() => Level.Player.transform.position == new Vector3(5f, 0f, -5.5f) && InsideLevel.State == PlayerState.Normal, 300));
		}

		/// <summary>
		/// A slice of cheddar taken from the fridge, which opens to its own camera.
		/// </summary>
		internal static void TakeCheese()
		{
			InsideLevel.WalkTo(FridgeSpot);
			wheel<Beldetra.InteractiveItem.Factory.FridgeItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => InsideLevel.State == PlayerState.Fridge, 300));
			Assert.True(Object.FindObjectOfType<FridgeCameraView>().GetComponent<UnityEngine.Camera>().enabled);
			Assert.True(Game.RunUntil(() => InsideLevel.Subtitle == "Aled's cheddar. Extra mature.", 200));
			Assert.True(Game.RunUntil(() => !Level.Get<Calratec.Dialog.IDialogueModel>().IsPlaying, 300));
			wheel<CheeseItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => Has<CheeseSliceItemId>() && OutsideTests.Story.isStateComplete(StoryStates.FindCheddar), 300));
			Assert.True(Game.RunUntil(() => InsideLevel.State == PlayerState.Fridge && !Level.Get<Calratec.Dialog.IDialogueModel>().IsPlaying, 300));
			InsideLevel.ClickAt(100f, 540f);
			Assert.True(Game.RunUntil(() => InsideLevel.State == PlayerState.Normal, 300));
		}

		/// <summary>
		/// The trowel taken from the shrubbery digs the metal detector out of the cat litter,
		/// under the kitty cam.
		/// </summary>
		internal static void DigUpTheMetalDetector()
		{
			InsideLevel.WalkTo(ShrubberySpot);
			wheel<ShrubberyItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => Has<TrowelItemId>() && OutsideTests.Story.isStateComplete(StoryStates.FindSpade), 300));
			InsideLevel.WalkTo(CatLitterSpot);
			InsideLevel.Equip();
			wheel<CatLitterItemId>(InsideLevel.Use);
			UnityEngine.Camera kittyCam = Object.FindObjectOfType<KittyCamView>().GetComponent<UnityEngine.Camera>();
			Assert.True(Game.RunUntil(() => kittyCam.enabled, 300));
			Assert.True(Game.RunUntil(() => Has<MetalDetectorItemId>() && OutsideTests.Story.isStateComplete(StoryStates.FindMetalDetector), 300));
		}

		/// <summary>
		/// Out of the landed ship by the airlock door, onto the surface at the ship's door.
		/// </summary>
		internal static void OutOfTheAirlock()
		{
			InsideLevel.WalkTo(new Vector2(1489f, 278f));
			Pointer.Wheel(1535f, 174f, InsideLevel.Interact);
			Assert.True(Game.RunUntilLoaded("OutsideImperialise", 600));
			Assert.True(Game.RunUntil(() => Level.Player.transform.position == new Vector3(74f, 7.068f, 34f) && InsideLevel.State == PlayerState.Normal, 300));
		}

		[Fact]
		public void InTheLandedShipTheFridgeGivesACheeseSliceAndTheTrowelFromTheShrubberyDigsTheMetalDetectorOutOfTheCatLitter()
		{
			LandedShip();
			IStoryManager story = OutsideTests.Story;
			TakeCheese();

			InsideLevel.WalkTo(CatLitterSpot);
			wheel<CatLitterItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => InsideLevel.Subtitle == "I'm not digging in that with my hands.", 200));
			Assert.False(story.isStateComplete(StoryStates.FindMetalDetector));

			DigUpTheMetalDetector();
			Assert.Equal(Beldetra.InteractiveItem.StandardItem.StandardItem.ItemState.Removed, Object.FindObjectOfType<TrowelItemId>().GenericItem.TheState);
			Assert.True(story.isStateActive(StoryStates.FindCoins));
			Game.AssertNoExceptions();
		}

		/// <summary>
		/// On the surface with the slice carried out: the dead rover gives the rock; Antoine shoots
		/// the cheddar into Swiss; the flagpole refuses while the French flag flies; the rock
		/// thrown at the stop switch stops the French ship's washing machine and lands in the ship,
		/// and put in the machine it breaks it as the switch starts it again, and the flag goes
		/// off; the flagpole then takes the game to its ending.
		/// </summary>
		[Fact]
		public void OnTheSurfaceAntoineShootsTheCheddarIntoSwissAndTheRockFromTheDeadRoverBreaksTheFrenchShipsWashingMachineSoTheFlagpoleLeadsToTheEnding()
		{
			LandedShip();
			TakeCheese();
			OutOfTheAirlock();
			IStoryManager story = OutsideTests.Story;

			InsideLevel.WalkTo(new Vector2(913f, 473f));
			wheel<RoverItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => Has<RockItemId>() && story.isStateComplete(StoryStates.FindRock), 300));
			var slice = Object.FindObjectOfType<CheeseSliceItemId>().GenericItem;
			equip(1);
			InsideLevel.WalkTo(new Vector2(1308f, 737f));
			wheel<AntoineItemId>(InsideLevel.Use);
			Assert.True(Game.RunUntil(() => slice.IsSwiss && Has<CheeseSliceItemId>(), 900));
			Assert.True(Game.RunUntil(() => InsideLevel.State == PlayerState.Normal && Level.Player.transform.position.x < 94f, 600));
			InsideLevel.WalkTo(new Vector2(1459f, 555f));
			wheel<FlagpoleItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => InsideLevel.Subtitle == "Not while their flag's still flying.", 200));

			var rock = Object.FindObjectOfType<RockItemId>().GenericItem;
			var stopSwitch = Object.FindObjectOfType<EmergencyStopSwitchItemId>();
			equip(1);
			InsideLevel.WalkTo(new Vector2(1496f, 316f));
			wheel<EmergencyStopSwitchItemId>(InsideLevel.Use);
			Assert.True(Game.RunUntil(() => stopSwitch.IsOff && rock.SpecialState == (int)RockItemId.RockState.InFrenchShip, 600));
			InsideLevel.WalkTo(new Vector2(1637f, 335f));
			wheel<RockItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => Has<RockItemId>(), 300));
			InsideLevel.Equip();
			InsideLevel.WalkTo(new Vector2(1631f, 404f));
			var machine = Object.FindObjectOfType<WashingMachineItemId>().GenericItem;
			wheel<WashingMachineItemId>(InsideLevel.Use);
			Assert.True(Game.RunUntil(() => machine.IsDestroyed, 600));
			Assert.Equal(1, Object.FindObjectOfType<FlagpoleItemId>().GenericItem.SpecialState);

			InsideLevel.WalkTo(new Vector2(1459f, 555f));
			wheel<FlagpoleItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntilLoaded("Ending", 900));
		}
	}
}
