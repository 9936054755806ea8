/*
 * Drives the ship level through the pointer and wheel helpers imported from InsideLevel. Each test
 * starts a new game and takes the mug. The first checks examining, turning and equipping the mug,
 * and the second follows the filled mug along the story. Every wait steps the game loop frame by
 * frame with Run or RunUntil, so a limit counts frames and not time.
 */
using System.Linq;
using Beldetra.Inventory;
using Beldetra.Story;
using Beldetra.Story.Model;
using Calratec.InputTest;
using UnityEngine;
using Xunit;
using static Beldetra.Tests.InsideLevel;

namespace Beldetra.Tests
{
	/// <summary>
	/// The inventory, examining an item up close and using one on another.
	/// </summary>
	public class InventoryTests
	{
		[Fact]
		public void TheMugExaminedIsShownUpCloseTurnedByADragPutBackByARightClickAndEquipped()
		{
			NewGame();
			GrabbableItem mug = TakeMug();
			var examine = Level.Root().GetComponentInChildren<ExamineMenuMono>(true);
			Transform pivot = examine.GetComponentInChildren<ExamineMenuPivotId>(true).transform;

			OpenFirstSlot();
			// The first slot is opened and its examine option clicked; the examine menu shows the
			// mug by reparenting the mug's active pivot under the menu's own pivot.
			ClickAt(1550f, 210f);
			Assert.True(examine.gameObject.activeSelf);
			Assert.Same(pivot, mug.PivotArea.TheActivePivot.parent);
			// Three pointer positions two frames apart make a drag to the right. The twenty frames
			// after it let the turn take effect before the pivot is compared with identity.
			foreach (float x in new[] { 960f, 1000f, 1100f })
			{
				EngineHost.SetMousePosition(new Vector3(x, 540f, 0f));
				Game.Run(2);
			}
			Game.Run(20);
			Assert.NotEqual(Quaternion.identity, pivot.rotation);
			// Button 1 is the right mouse button, which puts the mug back and closes the examine
			// menu.
			ClickAt(1100f, 540f, 1);
			Assert.False(examine.gameObject.activeSelf);

			ClickAt(1800f, 250f);
			ClickAt(1550f, 290f);
			Assert.True(Game.RunUntil(() => Level.Get<InventorySignals>().GetActiveGrabItem() == mug, 200));
			Game.AssertNoExceptions();
		}

		[Fact]
		public void TheMugFilledAtTheTeaMachineIsRefusedByTheTypewriterAndHandedToAledStartsTheCockpitSimulator()
		{
			NewGame();
			var mug = (AledMug)TakeMug();
			Equip();
			WalkTo(GerteaSpot);
			Wheel(Gertea, Use);
			// The tea machine fills the mug and completes the GetTea story state.
			Assert.True(Game.RunUntil(() => mug.IsFull(), 200));
			Assert.True(Level.Get<IStoryManager>().isStateComplete(StoryStates.GetTea));

			Equip();
			WalkTo(TypewriterSpot);
			Wheel(TypewriterOnScreen, Use);
			// The typewriter answers with a refusal subtitle, and the mug stays the active grab
			// item.
			Assert.True(Game.RunUntil(() => Subtitle == "That doesn't go there.", 60));
			Assert.Same(mug, Level.Get<InventorySignals>().GetActiveGrabItem());

			WalkTo(SeatSpot);
			Wheel(Seat, Interact);
			// Sitting puts the player in the cockpit state before the mug is used on Aled.
			Assert.True(Game.RunUntil(() => State == Beldetra.Refactored.PlayerState.Cockpit, 200));
			Wheel(Aled, Use);
			Assert.True(Game.RunUntilLoaded("CockpitSim", 600));
			Assert.Contains(StoryStates.HandCup, Level.Get<GameSession>().TheFile.TheStoryProgress.CompleteNodes);
		}
	}
}
