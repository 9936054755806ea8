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
	/// detector.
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
		static void wheel<T>(Vector2 wedge) where T : ItemId
		{
			var id = Object.FindObjectOfType<T>();
			var wheel = Object.FindObjectOfType<Beldetra.InteractionWheel.InteractionWheelId>();
			Assert.True(Game.RunUntil(() => Level.Get<Calratec.InteractionWheelSignals>().GetNowItem() == id.Item, 300));
			Game.Run(60);
			Assert.True(Game.RunUntil(() => EngineHost.AnimatorState(wheel.TheAnimator) == "Base Layer.button-idle", 300));
			InsideLevel.Wheel(wheel.WheelTransform.position, wedge);
		}

		/// <summary>
		/// The French met on the surface, the player goes back into the ship, which has landed.
		/// </summary>
		static void landedShip()
		{
			OutsideTests.MeetTheFrench();
			InsideLevel.WalkTo(new Vector2(625f, 727f));
			Pointer.Wheel(587f, 756f, InsideLevel.Interact);
			Assert.True(Game.RunUntilLoaded("InsideImperialise", 600));
			Assert.True(Game.RunUntil(() => Level.Player.transform.position == new Vector3(5f, 0f, -5.5f) && InsideLevel.State == PlayerState.Normal, 300));
		}

		[Fact]
		public void InTheLandedShipTheFridgeGivesACheeseSliceAndTheTrowelFromTheShrubberyDigsTheMetalDetectorOutOfTheCatLitter()
		{
			landedShip();
			IStoryManager story = OutsideTests.Story;

			InsideLevel.WalkTo(FridgeSpot);
			wheel<Beldetra.InteractiveItem.Factory.FridgeItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => InsideLevel.State == PlayerState.Fridge, 300));
			Assert.True(Object.FindObjectOfType<FridgeCameraView>().GetComponent<UnityEngine.Camera>().enabled);
			Assert.True(Game.RunUntil(() => InsideLevel.Subtitle == "Aled's cheddar. Extra mature.", 200));
			Assert.True(Game.RunUntil(() => !Level.Get<Calratec.Dialog.IDialogueModel>().IsPlaying, 300));
			wheel<CheeseItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => Has<CheeseSliceItemId>() && story.isStateComplete(StoryStates.FindCheddar), 300));
			Assert.True(Game.RunUntil(() => InsideLevel.State == PlayerState.Fridge && !Level.Get<Calratec.Dialog.IDialogueModel>().IsPlaying, 300));
			InsideLevel.ClickAt(100f, 540f);
			Assert.True(Game.RunUntil(() => InsideLevel.State == PlayerState.Normal, 300));

			InsideLevel.WalkTo(CatLitterSpot);
			wheel<CatLitterItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => InsideLevel.Subtitle == "I'm not digging in that with my hands.", 200));
			Assert.False(story.isStateComplete(StoryStates.FindMetalDetector));

			InsideLevel.WalkTo(ShrubberySpot);
			wheel<ShrubberyItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => Has<TrowelItemId>() && story.isStateComplete(StoryStates.FindSpade), 300));
			InsideLevel.WalkTo(CatLitterSpot);
			InsideLevel.Equip();
			wheel<CatLitterItemId>(InsideLevel.Use);
			UnityEngine.Camera kittyCam = Object.FindObjectOfType<KittyCamView>().GetComponent<UnityEngine.Camera>();
			Assert.True(Game.RunUntil(() => kittyCam.enabled, 300));
			Assert.True(Game.RunUntil(() => Has<MetalDetectorItemId>() && story.isStateComplete(StoryStates.FindMetalDetector), 300));
			Assert.Equal(Beldetra.InteractiveItem.StandardItem.StandardItem.ItemState.Removed, Object.FindObjectOfType<TrowelItemId>().GenericItem.TheState);
			Assert.True(story.isStateActive(StoryStates.FindCoins));
			Game.AssertNoExceptions();
		}
	}
}
