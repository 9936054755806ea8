/*
 * Drives the title screen from a reset game. Any save is written into PlayerPrefs through
 * Saves.Put before TitleMenu.Boot, and clicks land at the coordinates TitleMenu gives for the
 * menus. Waits are counted in frames, sixty to a second.
 */
using System;
using Beldetra.Loader;
using Beldetra.Options;
using Calratec;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The title screen: the attract video, New game, Continue and Load, clicked where
	/// the menu shows them.
	/// </summary>
	public class TitleScreenTests
	{
		[Fact]
		public void TheAttractVideoPlaysAfterThirtySecondsIdleAndAClickBringsTheMenuBack()
		{
			Game.Reset();
			TitleMenu.Boot();
			RawImage video = UnityEngine.Object.FindObjectOfType<IntroVideo>().GetComponent<RawImage>();

			// After 29 seconds (1740 frames), just short of the thirty-second idle, the video must
			// still be off; it must then come on within 3 more seconds.
			Game.Run(60 * 29);
			Assert.False(video.enabled);
			Assert.True(Game.RunUntil(() => video.enabled, 60 * 3));

			// A click anywhere ends the video, and the menu then has to come back in.
			Game.Click();
			Assert.True(Game.RunUntil(() => !video.enabled, 120));
			TitleMenu.WaitUntilIn();
			Game.AssertNoExceptions();
		}

		[Fact]
		public void NewGameOverASaveWarnsFirstThenItsApplyLoadsInsideImperialiseOnAPress()
		{
			Game.Reset();
			// With a save in slot 2, New game shows its warning instead of loading.
			Saves.Put("Beldetra Save Slot 2", Saves.File(Levels.OutsideImperialise, new DateTime(2016, 5, 1), "Outside"));
			TitleMenu.Boot();
			var warning = UnityEngine.Object.FindObjectOfType<NewGame>().ShowWarning;
			var loader = Game.Get<ISceneLoader>();

			Menus.ClickAt(TitleMenu.Middle, TitleMenu.NewGame);
			Game.Run(120);
			Assert.True(warning.Visible);
			Assert.False(loader.LoadInProgress());

			// The warning's apply button starts the load, but the game stays on the title screen
			// until the continue prompt's key is pressed, so nine seconds in the scene is still
			// TitleScreen.
			Menus.ClickAt(1160f, 200f);
			Assert.True(Game.RunUntil(() => loader.LoadInProgress(), 300));
			Game.Run(60 * 9);
			Assert.Equal("TitleScreen", Game.Scene);
			Game.Press(KeyCode.Space);
			Assert.True(Game.RunUntilLoaded("InsideImperialise", 600));
		}

		[Fact]
		public void ContinueLoadsTheLevelOfTheLatestSave()
		{
			Game.Reset();
			// This slot 4 save is the only one, so it is the latest, and Continue goes to its
			// level.
			Saves.Put("Beldetra Save Slot 4", Saves.File(Levels.OutsideImperialise, new DateTime(2016, 5, 1), "Outside"));
			TitleMenu.Boot();

			Menus.ClickAt(TitleMenu.Middle, TitleMenu.Continue);
			Assert.True(Game.RunUntilLoaded("OutsideImperialise", 600));
		}

		[Fact]
		public void LoadOpensTheSlotsAndASavedSlotLoadsItsLevel()
		{
			Game.Reset();
			Saves.Put("Beldetra Save Slot 2", Saves.File(Levels.CockpitSimulator, new DateTime(2016, 5, 1), "Cockpit"));
			TitleMenu.Boot();
			// The save under "Beldetra Save Slot 2" shows in slots[1], which TitleMenu.Slot(1)
			// puts at height 800 - 120 = 680; slots[0] stays empty and cannot be clicked.
			SaveSlot[] slots = UnityEngine.Object.FindObjectOfType<TitlescreenLoad>()._loadMenu.GetComponentsInChildren<SaveSlot>();

			Menus.ClickAt(TitleMenu.Middle, TitleMenu.Load);
			Game.Run(90);
			Assert.Equal("EMPTY SLOT", slots[0].SlotText.text);
			Assert.False(slots[0].interactable);
			Assert.Equal("COCKPIT", slots[1].SlotText.text);

			// Both clicks go to the same slot, as in TitleMenu.LoadSlot. Levels.CockpitSimulator
			// then loads as the CockpitSim scene.
			Menus.ClickAt(TitleMenu.Right, TitleMenu.Slot(1));
			Menus.ClickAt(TitleMenu.Right, TitleMenu.Slot(1));
			Assert.True(Game.RunUntilLoaded("CockpitSim", 600));
		}
	}
}
