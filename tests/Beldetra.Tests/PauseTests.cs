/*
 * ship() clears the game and stores a normal-play save under the slot 2 key. It then boots the
 * title menu, loads that slot into the ship and returns the scene's PauseMenu. The tests pause
 * with Return and click at fixed screen points, then check the time scale, menu visibility, save
 * keys in PlayerPrefs and MenuSignals counts.
 */
using System;
using Beldetra.Loader;
using Beldetra.Options;
using Calratec.Extensions;
using Calratec.Menu;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// Pause, resume, leaving, and saving and loading from the pause menu in the
	/// ship, loaded from a save made in normal play, and the pause input context's states. The
	/// pause menu is down the middle of the screen, its save menu's slots down the right.
	/// </summary>
	public class PauseTests
	{
		/// <summary>
		/// The x of the pause column and the y of each button on the 1920x1080 pointer grid, 100 px
		/// apart from top to bottom.
		/// </summary>
		const float Middle = 960f, Resume = 640f, Save = 540f, Load = 440f, Exit = 340f;

		static Calratec.Menu.PauseMenu ship()
		{
			Game.Reset();
			// LoadSlot(1, ...) reads this "Slot 2" key, and later Slot(0) writes "Slot 1": menu
			// slots count from zero and keys from one.
			Saves.Put("Beldetra Save Slot 2", InsideLevel.Save(PlayerLevelState.Normal));
			TitleMenu.Boot();
			TitleMenu.LoadSlot(1, "InsideImperialise");
			return UnityEngine.Object.FindObjectOfType<Calratec.Menu.PauseMenu>();
		}

		[Fact]
		public void ReturnPausesTheGameAndResumeLetsItGoOn()
		{
			var pause = ship();

			Game.Press(KeyCode.Return);

			// Pausing stops time by setting the time scale to zero.
			Assert.Equal(0f, Time.timeScale);
			Assert.True(pause.canvasGroup.Visible);
			Assert.True(pause.pauseMenu.Visible);

			Menus.ClickAt(Middle, Resume);

			Assert.Equal(1f, Time.timeScale);
			Assert.False(pause.canvasGroup.Visible);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void ExitFromThePauseMenuAutosavesTheShipThenLoadsTheTitleScreen()
		{
			ship();
			Game.Press(KeyCode.Return);
			// No autosave exists before the exit, so the one read after the click must have been
			// written by it.
			Assert.False(PlayerPrefs.HasKey("Beldetra Save AutoSave"));

			Menus.ClickAt(Middle, Exit);

			FileSave autosave = PlayerPrefs.GetString("Beldetra Save AutoSave").DeserializeJsonToObject<FileSave>();
			Assert.Equal(Levels.InsideImperialise, autosave.GetSavedLevel());
			// Only the date part is compared, so the time the save was written does not matter.
			Assert.Equal(DateTime.Now.Date, autosave.TheSaveMetadata.Date.Date);
			Assert.True(Game.RunUntil(() => Game.Scene == "TitleScreen", 600));
			Game.AssertNoExceptions();
		}

		[Fact]
		public void SaveAndLoadOpenTheSlotsWhichCancelLeavesForThePauseMenuAndTheOverwritesApplyTakesTheClick()
		{
			var pause = ship();
			SubMenu slots = pause.GetComponentInChildren<LoadGame>().next;
			Vector3 standing = Level.Player.transform.position;
			Game.Press(KeyCode.Return);

			Menus.ClickAt(Middle, Load);
			Assert.True(slots.Visible);
			// The second slot shows the ship's level, because ship() stored the save under its
			// key.
			Assert.Equal("INSIDE", slots.GetComponentsInChildren<SaveSlot>()[1].SlotText.text);
			// R cancels, closing the slots and returning to the pause menu.
			Game.Press(KeyCode.R);
			Assert.False(slots.Visible);
			Assert.True(pause.pauseMenu.Visible);

			Menus.ClickAt(Middle, Save);
			// Clicking the empty first slot twice, once to select and once to confirm, saves under
			// "Slot 1".
			Menus.ClickAt(TitleMenu.Right, TitleMenu.Slot(0));
			Menus.ClickAt(TitleMenu.Right, TitleMenu.Slot(0));
			Assert.True(PlayerPrefs.HasKey("Beldetra Save Slot 1"));
			// With the key removed, the two clicks still bring up the overwrite warning, so it
			// comes from the menu's own view of the slot. The key's return after the apply click
			// shows that the apply is what saved.
			PlayerPrefs.DeleteKey("Beldetra Save Slot 1");
			Menus.ClickAt(TitleMenu.Right, TitleMenu.Slot(0));
			Menus.ClickAt(TitleMenu.Right, TitleMenu.Slot(0));
			ApplyChangesWarning warning = slots.GetComponentInChildren<ApplyChangesWarning>();
			Assert.True(warning.Visible);
			Menus.ClickAt(1160f, 160f);
			Assert.False(warning.Visible);
			Assert.True(PlayerPrefs.HasKey("Beldetra Save Slot 1"));

			Game.Press(KeyCode.R);
			Assert.True(pause.pauseMenu.Visible);
			Game.Press(KeyCode.Return);
			Game.Run(60);
			// After resuming and sixty frames the player stands where they stood before pausing,
			// so nothing done in the menus moved them.
			Assert.Equal(standing, Level.Player.transform.position);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void ThePausedStateTakesTheMenuButtonsAndAHeldButtonEndsWhereItStarted()
		{
			ship();
			var menuSignals = Level.Get<MenuSignals>();
			int downs = 0, ups = 0, cancels = 0;
			menuSignals.Select.OnDown.AddListener(() => downs++);
			menuSignals.Select.OnUp.AddListener(() => ups++);
			menuSignals.Cancel.OnDown.AddListener(() => cancels++);

			// Space before pausing raises no Select.
			Game.Press(KeyCode.Space);
			Assert.Equal(0, downs);

			Game.Press(KeyCode.Return);
			Game.Press(KeyCode.Space);
			Game.Press(KeyCode.R);
			// While paused, Space gives one down and one up, and R gives one cancel.
			Assert.Equal(new[] { 1, 1, 1 }, new[] { downs, ups, cancels });

			// Space is held down across the unpause. Its release after resuming still raises the
			// up, so a press that began while paused ends there and the counts reach two and two.
			EngineHost.SetKey(KeyCode.Space, true);
			Game.Run(2);
			Game.Press(KeyCode.Return);
			Assert.Equal(1f, Time.timeScale);
			EngineHost.SetKey(KeyCode.Space, false);
			Game.Run(2);
			Assert.Equal(new[] { 2, 2 }, new[] { downs, ups });

			// Once resumed, Space and R raise nothing more.
			Game.Press(KeyCode.Space);
			Game.Press(KeyCode.R);
			Assert.Equal(new[] { 2, 2, 1 }, new[] { downs, ups, cancels });
		}
	}
}
