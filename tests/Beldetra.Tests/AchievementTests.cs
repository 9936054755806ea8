/*
 * Drives the game through two achievement paths and checks the progress reports that EngineHost
 * records: saving at the typewriter, and examining rocks with the count carried through a save.
 * Each test starts from a fresh game (NewGame or Reset) and ends with Game.AssertNoExceptions.
 */
using System.Collections.Generic;
using Calratec.Menu;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// Achievements: the start binds IOSAchievementManager, which reports a full unlock
	/// through Social for the user signed in.
	/// </summary>
	public class AchievementTests
	{
		/// <summary>
		/// Builds a report of full progress, 100, for the given id, so each recorded report can be
		/// compared as one pair.
		/// </summary>
		static KeyValuePair<string, double> unlock(string id)
		{
			return new KeyValuePair<string, double>(id, 100);
		}

		[Theory]
		[InlineData(true, 1)]
		[InlineData(false, 0)]
		public void TheTypewriterUnlocksOnlyWhenTheGameWasSavedBeforeGoingBackToIt(bool save, int unlocks)
		{
			InsideLevel.NewGame();
			InsideLevel.LeaveSeat();
			InsideLevel.WalkTo(InsideLevel.TypewriterSpot);
			var menus = new InsideLevel.PauseMenus();
			InsideLevel.Wheel(InsideLevel.TypewriterOnScreen, InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => menus.SaveMenu.Visible, 120));
			if (save)
			{
				InsideLevel.ClickAt(1500f, 800f);
				Game.Run(30);
				InsideLevel.ClickAt(1500f, 800f);
				// The save counts as made only once slot 1's key exists in PlayerPrefs, so up to
				// 120 frames are run until it appears.
				Assert.True(Game.RunUntil(() => PlayerPrefs.HasKey("Beldetra Save Slot 1"), 120));
			}

			// Return leaves the save menu. After it, time must run again, and exactly one
			// typewriter unlock is expected when the game was saved, or none when it was not.
			Game.Press(KeyCode.Return);

			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(unlocks, EngineHost.ReportedAchievementProgress.Count);
			Assert.All(EngineHost.ReportedAchievementProgress, report => Assert.Equal(unlock("ACHIEVEMENT_ID_SAVE_TYPEWRITER"), report));
			Game.AssertNoExceptions();
		}

		[Fact]
		public void TheRocksExaminedComeBackWithTheSaveAndTheSixthDistinctRockUnlocks()
		{
			Game.Reset();
			FileSave file = InsideLevel.Save(PlayerLevelState.Normal);
			foreach (int rock in new[] { 1, 2, 3, 4, 5 })
			{
				file.AchievementProgress.RocksExamined.AddId(rock);
			}
			InsideLevel.Play(file);
			var rocks = Level.Get<IRockManager>();

			// Rock 5 is already among the five ids loaded, so examining it again reports nothing.
			// Rock 6 is the sixth distinct id and gives the unlock.
			rocks.ExamineRock(5);
			Assert.Empty(EngineHost.ReportedAchievementProgress);
			rocks.ExamineRock(6);
			Assert.Equal(new[] { unlock("ACHIEVEMENT_ID_EXAMINE_ROCKS") }, EngineHost.ReportedAchievementProgress);

			// Writing the autosave and loading it back checks that all six ids come back in the
			// order they were added.
			Level.Get<GameSessionController>().SaveAutoSave();
			FileSave autosave = Level.Get<Beldetra.Options.AutoSavePersister>().Load();
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, autosave.AchievementProgress.RocksExamined.ExaminedIds);
			Game.AssertNoExceptions();
		}
	}
}
