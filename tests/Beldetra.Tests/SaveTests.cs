using System;
using Beldetra.Loader;
using Beldetra.Story;
using Calratec;
using Calratec.Extensions;
using Calratec.Menu;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	public class SaveTests
	{
		// No level scene builds yet, so the save menu runs in the title screen's context, which binds
		// the same save services as a level's BeldetraContextBody.
		[Fact]
		public void SavingOverAUsedSlotWarnsThenWritesTheSessionToTheSlotsPref()
		{
			Game.Reset();
			Saves.Put("Beldetra Save Slot 3", Saves.File(Levels.CockpitSimulator, new DateTime(2016, 5, 1), "Cockpit"));
			Game.Boot();
			TitleMenu menu = TitleMenu.Build();
			Game.Get<GameSession>(menu.View).TheFile.TheStoryProgress.CompleteNodes.Add(StoryStates.GetTea);

			menu.Save.Submit();
			Assert.True(menu.SaveMenu.Visible);
			Assert.Equal("COCKPIT", menu.Slots[2].SlotText.text);
			menu.Slots[2].Submit();
			menu.Slots[2].Submit();
			Assert.True(menu.OverwriteWarning.Visible);
			Assert.Contains("Cockpit", PlayerPrefs.GetString("Beldetra Save Slot 3"));

			menu.OverwriteWarning.GetComponentInChildren<ApplyChanges>().Submit();
			FileSave saved = PlayerPrefs.GetString("Beldetra Save Slot 3").DeserializeJsonToObject<FileSave>();
			Assert.Equal(new[] { StoryStates.GetTea }, saved.TheStoryProgress.CompleteNodes);
			Assert.DoesNotContain("Cockpit", PlayerPrefs.GetString("Beldetra Save Slot 3"));
			Assert.False(menu.OverwriteWarning.Visible);
			Game.AssertNoExceptions();
		}

		// No level scene builds yet; the intro is the one scene past the title whose context binds
		// the wheel, the save-state handler and the session controller.
		[Fact]
		public void AnInteractionSnapsTheSessionAndTheAutosavesKeepTheSnapUntilItEnds()
		{
			Game.Start("Intro");
			var view = UnityEngine.Object.FindObjectOfType<IntroBootstrap>();
			Game.Run(2);
			var wheel = Game.Get<InteractionWheelSignals>(view);
			var session = Game.Get<GameSession>(view);
			Func<FileSave> autosave = () => PlayerPrefs.GetString("Beldetra Save AutoSave").DeserializeJsonToObject<FileSave>();
			Assert.False(PlayerPrefs.HasKey("Beldetra Save AutoSave"));

			wheel.SetState.Dispatch(InteractionWheelState.Open);
			Game.Run(1);
			Assert.True(autosave().HasSave);

			session.TheFile.TheStoryProgress.CompleteNodes.Add(StoryStates.GetTea);
			Game.Get<GameSessionController>(view).SaveAutoSave();
			Assert.Empty(autosave().TheStoryProgress.CompleteNodes);

			wheel.SetState.Dispatch(InteractionWheelState.Closed);
			Game.Run(1);
			Assert.Equal(new[] { StoryStates.GetTea }, autosave().TheStoryProgress.CompleteNodes);
			Game.AssertNoExceptions();
		}
	}
}
