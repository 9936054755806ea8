/*
 * Each test starts a new game, leaves the seat and walks to a spot in the ship. saved() parses a
 * FileSave from the JSON under a PlayerPrefs key. One test saves to a slot through the typewriter;
 * the other follows the autosave written when the wheel opens.
 */
using System;
using Beldetra.Loader;
using Calratec.Extensions;
using UnityEngine;
using Xunit;
using static Beldetra.Tests.InsideLevel;

namespace Beldetra.Tests
{
	/// <summary>
	/// Saving in the ship with the typewriter, and its autosaves.
	/// </summary>
	public class SaveTests
	{
		static FileSave saved(string key)
		{
			return PlayerPrefs.GetString(key).DeserializeJsonToObject<FileSave>();
		}

		[Fact]
		public void TheTypewriterPausesIntoTheSaveMenuAndASlotTakesTheSessionWithItsLevelDateAndPlace()
		{
			NewGame();
			LeaveSeat();
			WalkTo(TypewriterSpot);
			var menus = new PauseMenus();

			Wheel(TypewriterOnScreen, Interact);
			Assert.True(Game.RunUntil(() => menus.SaveMenu.Visible, 120));
			Assert.Equal(0f, Time.timeScale);
			// Two clicks on the first slot thirty frames apart, one to select and one to confirm,
			// write "Slot 1".
			ClickAt(1500f, 800f);
			Game.Run(30);
			ClickAt(1500f, 800f);
			Assert.True(Game.RunUntil(() => PlayerPrefs.HasKey("Beldetra Save Slot 1"), 120));
			FileSave file = saved("Beldetra Save Slot 1");
			Assert.Equal(Levels.InsideImperialise, file.GetSavedLevel());
			Assert.Equal(DateTime.Now.Date, file.TheSaveMetadata.Date.Date);
			// The saved z is checked to one decimal place against the typewriter spot.
			Assert.Equal(-0.5f, file.GetLevel(Levels.InsideImperialise).Player.TheTransform.PositionZ, 1);

			Game.Press(KeyCode.Return);
			Assert.Equal(1f, Time.timeScale);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void OpeningTheWheelSnapsTheSessionAndTheAutosaveKeepsTheSnapUntilThePlayerIsFreeAgain()
		{
			NewGame();
			LeaveSeat();
			WalkTo(new Vector2(850f, 644f));
			// Each call reads the autosave again, so every assert sees the latest write.
			Func<float> autosavedZ = () => saved("Beldetra Save AutoSave").GetLevel(Levels.InsideImperialise).Player.TheTransform.PositionZ;

			float snapped = Level.Player.transform.position.z;

			// Opening the wheel writes the autosave at the snapped z. The autosave keeps that z
			// while the player moves more than half a unit, and after Settle it matches the
			// player's new z.
			Wheel(Mug, Interact);
			Assert.Equal(snapped, autosavedZ(), 2);
			Assert.True(Game.RunUntil(() => Level.Player.transform.position.z > snapped + 0.5f, 120));
			Assert.Equal(snapped, autosavedZ(), 2);
			Settle();
			Assert.Equal(Level.Player.transform.position.z, autosavedZ(), 2);
			Game.AssertNoExceptions();
		}
	}
}
