/*
 * Plays the act with Game frames, pointer clicks at screen positions and wheel choices from
 * FirstRencontreTests. Inventory is checked through the slot manager and the story through
 * OutsideTests.Story. The helpers wrap repeated gestures: examining the first slot's item, sitting
 * in the pilot's seat, and using a slot's item on Aled with an optional expected subtitle. The
 * single test has to run in order, because each step relies on the items and story states left by
 * the steps before it.
 */
using Assets.Scripts.Items;
using Beldetra.Inventory;
using Beldetra.ItemCollector;
using Beldetra.Refactored;
using Beldetra.Story;
using Beldetra.Story.Model;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The act "Calibrate and Listen", played with the pointer in the ship the cockpit simulator
	/// goes back to: the tray table, the paper clip, the floppy drive, disk and computer, the
	/// cupboard's batteries, the controller, and Aled asleep and woken.
	/// </summary>
	public class CalibrateAndListenTests
	{
		static bool Has<T>() where T : ItemId
		{
			// The cast throws if the item is not a GrabbableItem, and FindObjectOfType gives null
			// if none is loaded.
			var item = (GrabbableItem)Object.FindObjectOfType<T>().Item;
			return Level.Get<InventorySlotManager>().HasItem(item);
		}

		static IStoryManager Story
		{
			get { return OutsideTests.Story; }
		}

		/// <summary>
		/// The first slot's item seen up close, a click on it at the point given, and back in the
		/// inventory the first slot's item made the one in hand.
		/// </summary>
		static void examineAtAndEquip(float x, float y)
		{
			InsideLevel.OpenFirstSlot();
			Game.Run(20);
			InsideLevel.ClickAt(1550f, 210f);
			Game.Run(120);
			InsideLevel.ClickAt(x, y);
			Game.Run(30);
			InsideLevel.ClickAt(960f, 540f, 1);
			Game.Run(120);
			InsideLevel.ClickAt(1800f, 250f);
			Game.Run(20);
			InsideLevel.ClickAt(1550f, 290f);
			// The helper only returns once the inventory has left the examine state, so the next
			// gesture does not land in the close-up.
			Assert.True(Game.RunUntil(() => !Level.Get<InventoryPointerInputContext>().IsInExamineState(), 200));
		}

		/// <summary>
		/// Into the pilot's seat, beside Aled.
		/// </summary>
		static void sit()
		{
			InsideLevel.WalkTo(InsideLevel.SeatSpot);
			FirstRencontreTests.wheel<Beldetra.InteractiveItem.Factory.CockpitChairItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => InsideLevel.State == PlayerState.Cockpit, 300));
		}

		static void useOnAled(int slot, string said)
		{
			FirstRencontreTests.equip(slot);
			FirstRencontreTests.wheel<AledItemId>(InsideLevel.Use);
			// Passing null skips the subtitle wait, for uses whose outcome the caller checks
			// through the story instead.
			if (said != null)
			{
				// The subtitle must match the line exactly, within 400 frames.
				Assert.True(Game.RunUntil(() => InsideLevel.Subtitle == said, 400));
			}
		}

		[Fact]
		public void TheClipFromUnderTheTrayTableOpensTheDriveWhoseDiskTakesTheDriversAndAledHandedTheControllerWithTheCupboardsBatteriesFallsAsleepAndWokenByTeaTakesThem()
		{
			Game.Start("CockpitSim");
			// The simulator is left alone to finish its flight and return to the ship, with 4800
			// frames allowed.
			Assert.True(Game.RunUntil(() => Game.Scene == "InsideImperialise", 80 * 60));
			Assert.True(Game.RunUntil(() => InsideLevel.ChoiceShown(0), 4000));
			InsideLevel.ClickAt(960f, 300f);
			Game.Run(600);
			InsideLevel.LeaveSeat();

			InsideLevel.WalkTo(new Vector2(1129f, 742f));
			FirstRencontreTests.wheel<TraytableItemId>(InsideLevel.Interact);
			FirstRencontreTests.wheel<SafetyInstructionItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => Has<SafetyInstructionItemId>(), 300));
			// Examining the safety instruction at this point yields the paper clip in its place,
			// as the next assertion checks.
			examineAtAndEquip(960f, 365f);
			Assert.True(Has<PaperClipItemId>() && !Has<SafetyInstructionItemId>() && Story.isStateComplete(StoryStates.FindPaperclip));
			InsideLevel.WalkTo(new Vector2(622f, 839f));
			FirstRencontreTests.wheel<FloppyDriveItemId>(InsideLevel.Use);
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.EjectFloppy), 400));
			Assert.True(Story.isStateComplete(StoryStates.UsePaperclipDrive));
			FirstRencontreTests.wheel<FloppyDiskItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => Has<FloppyDiskItemId>() && Story.isStateComplete(StoryStates.FindFloppy), 300));
			FloppyDisk disk = Object.FindObjectOfType<FloppyDiskItemId>().GenericItem;
			// Examining the disk at this point unlocks it, which the drive needs before it counts
			// as InsertUnlockedFloppy.
			examineAtAndEquip(742f, 460f);
			Assert.False(disk.isLocked());
			InsideLevel.WalkTo(new Vector2(482f, 839f));
			Game.Run(200);
			InsideLevel.ClickAt(646f, 884f);
			FirstRencontreTests.wheel<FloppyDriveItemId>(InsideLevel.Use);
			Assert.True(Game.RunUntil(() => disk.isInDrive() && !Has<FloppyDiskItemId>() && Story.isStateComplete(StoryStates.InsertUnlockedFloppy), 400));
			InsideLevel.WalkTo(new Vector2(482f, 839f));
			FirstRencontreTests.wheel<ComputerItemId>(InsideLevel.Interact);
			// The computer writes the drivers and gives the disk back out of the drive, which can
			// take up to 1800 frames.
			Assert.True(Game.RunUntil(() => disk.hasDrivers() && !disk.isInDrive(), 1800));
			Assert.True(Story.isStateComplete(StoryStates.SaveDrivers));
			InsideLevel.WalkTo(new Vector2(636f, 833f));
			FirstRencontreTests.wheel<FloppyDiskItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => Has<FloppyDiskItemId>(), 300));

			InsideLevel.WalkTo(new Vector2(473f, 557f));
			FirstRencontreTests.wheel<ControllerItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => Has<ControllerItemId>() && Story.isStateComplete(StoryStates.FindController), 300));
			InsideLevel.WalkTo(new Vector2(981f, 278f));
			FirstRencontreTests.wheel<CupboardItemId>(InsideLevel.Interact);
			var batteries = Object.FindObjectOfType<BatteriesItemId>().GenericItem;
			Assert.True(Game.RunUntil(() => batteries.SpecialState == 1, 300));
			InsideLevel.WalkTo(new Vector2(1066f, 278f));
			FirstRencontreTests.wheel<BatteriesItemId>(InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => Has<BatteriesItemId>() && Story.isStateComplete(StoryStates.FindBatteries), 300));

			sit();
			// The batteries and the controller are each refused when handed alone, so
			// HandController stays incomplete until they are combined.
			useOnAled(0, "I don't eat batteries, English.");
			useOnAled(1, "It's dead, English. It wants batteries.");
			Assert.True(Game.RunUntil(() => Has<ControllerItemId>() && !Level.Get<Calratec.Dialog.IDialogueModel>().IsPlaying, 300));
			Assert.False(Story.isStateComplete(StoryStates.HandController));
			FirstRencontreTests.equip(1);
			Game.Run(200);
			InsideLevel.ClickAt(1800f, 100f);
			Game.Run(300);
			InsideLevel.ClickAt(1800f, 250f);
			Game.Run(50);
			InsideLevel.ClickAt(1550f, 130f);
			Game.Run(100);
			InsideLevel.ClickAt(1800f, 370f);
			// The clicks before this combine the held controller with the batteries inside the
			// inventory; the assertion passes once the story marks the combination complete.
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.CombineBatteriesController), 200));
			AledItem aled = Object.FindObjectOfType<AledItemId>().GenericItem;
			Game.Run(200);
			InsideLevel.ClickAt(1800f, 250f);
			Game.Run(50);
			InsideLevel.ClickAt(1550f, 290f);
			Assert.True(Game.RunUntil(() => !Level.Get<InventoryPointerInputContext>().IsInExamineState(), 200));
			FirstRencontreTests.wheel<AledItemId>(InsideLevel.Use);
			// The powered controller puts Aled to sleep, and WakeUpAled becomes the active state.
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.HandController) && aled.isSleeping(), 600));
			Assert.True(Story.isStateActive(StoryStates.WakeUpAled));
			useOnAled(0, "He's fast asleep.");
			Assert.True(Game.RunUntil(() => !Level.Get<Calratec.Dialog.IDialogueModel>().IsPlaying, 300));
			Game.Run(120);
			InsideLevel.LeaveSeat();
			InsideLevel.WalkTo(InsideLevel.MugSpot);
			FirstRencontreTests.wheel<AledMugItemId>(InsideLevel.Interact);
			var mug = Object.FindObjectOfType<AledMugItemId>().GenericItem;
			Assert.True(Game.RunUntil(() => Level.Get<InventorySlotManager>().HasItem(mug), 300));
			FirstRencontreTests.equip(1);
			InsideLevel.WalkTo(InsideLevel.GerteaSpot);
			FirstRencontreTests.wheel<GerteaItemId>(InsideLevel.Use);
			Assert.True(Game.RunUntil(() => mug.IsFull(), 600));
			sit();
			// Here the slot holds the full mug, and the tea is what wakes Aled; the outcome is
			// read from the story, not a subtitle.
			useOnAled(0, null);
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.WakeUpAled) && Story.isStateActive(StoryStates.HandDrivers), 600));
			useOnAled(0, null);
			Assert.True(Game.RunUntil(() => Story.isStateComplete(StoryStates.HandDrivers), 600));
			// The completion must also appear in the serializable progress, not only in the live
			// story state.
			Assert.Contains(StoryStates.HandDrivers, Story.GetSerializableStoryProgress().CompleteNodes);
			Game.AssertNoExceptions();
		}
	}
}
