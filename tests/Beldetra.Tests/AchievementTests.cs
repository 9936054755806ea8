using System;
using System.Collections.Generic;
using Calratec.DialogueTrees;
using Calratec.Menu;
using NodeCanvas.Framework;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// Achievements (job 29): the start binds IOSAchievementManager, which reports a full unlock
	/// through Social; there nobody is signed in, so each report is answered false, which the game
	/// only logs.
	/// </summary>
	public class AchievementTests
	{
		static KeyValuePair<string, double> unlock(string id)
		{
			return new KeyValuePair<string, double>(id, 100);
		}

		[Fact]
		public void AnAchievementNodeInADialogueReportsTheUnlockOnceAndTheDialogueGoesOnToItsEnd()
		{
			Inside inside = Inside.Start();
			var tree = ScriptableObject.CreateInstance<Calratec.DialogueTrees.DialogueTree>();
			var node = tree.AddNode<AchievementNode>();
			node.AchievementToUnlock = AchievementID.StareAled;
			tree.ConnectNodes(node, tree.AddNode<FinishNode>());
			GameObject go = new GameObject("StareAtAled");
			go.SetActive(false);
			go.transform.SetParent(inside.View.transform, false);
			var owner = go.AddComponent<DTOwner>();
			owner.behaviour = tree;
			owner.enableAction = GraphOwner.EnableAction.DoNothing;
			go.SetActive(true);
			Game.Run(2);
			bool? finished = null;
			Calratec.DialogueTrees.DialogueTree.DialogueFinished.AddOnce(success => finished = success);

			owner.Play();
			Game.Run(2);

			Assert.Equal(new[] { unlock("ACHIEVEMENT_ID_STARE_ALED") }, EngineHost.ReportedAchievementProgress);
			Assert.True(finished);
			Assert.False(owner.isRunning);
			Assert.False(inside.Get<UserHandler>().HasEngagedUser);
			Game.AssertNoExceptions();
		}

		[Theory]
		[InlineData(true, 1)]
		[InlineData(false, 0)]
		public void TheTypewriterUnlocksOnlyWhenTheGameWasSavedBeforeGoingBackToIt(bool save, int unlocks)
		{
			Game.Reset();
			Inside inside = Inside.Continue(Inside.Save(new DateTime(2016, 6, 1))).WithMenus().WithTypewriter();
			inside.Typewriter.OnInteract();
			Game.Run(5);
			if (save)
			{
				inside.Slots[1].Submit();
				inside.Slots[1].Submit();
				inside.OverwriteWarning.GetComponentInChildren<ApplyChanges>().Submit();
			}

			Menus.Click(inside.Pause.pauseMenu.GetComponentInChildren<Resume>());

			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(unlocks, EngineHost.ReportedAchievementProgress.Count);
			Assert.All(EngineHost.ReportedAchievementProgress, report => Assert.Equal(unlock("ACHIEVEMENT_ID_SAVE_TYPEWRITER"), report));
			Game.AssertNoExceptions();
		}

		[Fact]
		public void TheRocksExaminedComeBackWithTheSaveAndTheSixthDistinctRockUnlocks()
		{
			Game.Reset();
			FileSave file = Inside.Save(new DateTime(2016, 6, 1));
			foreach (int rock in new[] { 1, 2, 3, 4, 5 })
			{
				file.AchievementProgress.RocksExamined.AddId(rock);
			}
			Inside inside = Inside.Continue(file);
			var rocks = inside.Get<IRockManager>();

			rocks.ExamineRock(5);
			Assert.Empty(EngineHost.ReportedAchievementProgress);
			rocks.ExamineRock(6);
			Assert.Equal(new[] { unlock("ACHIEVEMENT_ID_EXAMINE_ROCKS") }, EngineHost.ReportedAchievementProgress);

			inside.Get<GameSessionController>().SaveAutoSave();
			FileSave autosave = inside.Get<Beldetra.Options.AutoSavePersister>().Load();
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, autosave.AchievementProgress.RocksExamined.ExaminedIds);
			Game.AssertNoExceptions();
		}
	}
}
