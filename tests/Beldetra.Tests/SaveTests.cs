using System;
using Beldetra.Loader;
using Calratec;
using Calratec.Extensions;
using Calratec.Menu;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	public class SaveTests
	{
		[Fact]
		public void TheTypewriterPausesIntoTheSaveMenuAndAUsedSlotWarnsThenTakesTheSessionWithItsLevelAndDate()
		{
			Game.Reset();
			Saves.Put("Beldetra Save Slot 3", Saves.File(Levels.CockpitSimulator, new DateTime(2016, 5, 1), "Cockpit"));
			InsideLevel.Play(InsideLevel.Save(PlayerLevelState.Normal));
			var menus = new InsideLevel.PauseMenus();
			TypewriterItem typewriter = InsideLevel.Typewriter();

			typewriter.OnInteract();
			Game.Run(5);
			Assert.Equal(0f, Time.timeScale);
			Assert.True(menus.SaveMenu.Visible);
			Assert.Equal("COCKPIT", menus.Slots[2].SlotText.text);
			menus.Slots[2].Submit();
			menus.Slots[2].Submit();
			Assert.True(menus.OverwriteWarning.Visible);

			menus.OverwriteWarning.GetComponentInChildren<ApplyChanges>().Submit();
			FileSave saved = PlayerPrefs.GetString("Beldetra Save Slot 3").DeserializeJsonToObject<FileSave>();
			Assert.Equal(Levels.InsideImperialise, saved.GetSavedLevel());
			Assert.Equal(DateTime.Now.Date, saved.TheSaveMetadata.Date.Date);
			Assert.Equal(0.1f, saved.GetLevel(Levels.InsideImperialise).Player.TheTransform.PositionZ);
			Assert.False(menus.OverwriteWarning.Visible);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void AnInteractionSnapsTheSessionAndTheAutosavesKeepTheSnapUntilItEnds()
		{
			InsideLevel.Play();
			var wheel = Level.Get<InteractionWheelSignals>();
			Transform player = Level.Player.transform;
			Func<float> autosavedX = () => PlayerPrefs.GetString("Beldetra Save AutoSave").DeserializeJsonToObject<FileSave>().GetLevel(Levels.InsideImperialise).Player.TheTransform.PositionX;
			Assert.False(PlayerPrefs.HasKey("Beldetra Save AutoSave"));

			wheel.SetState.Dispatch(InteractionWheelState.Open);
			Game.Run(1);
			Assert.Equal(0f, autosavedX());

			player.position = new Vector3(2f, 0f, 3f);
			Level.Get<GameSessionController>().SaveAutoSave();
			Assert.Equal(0f, autosavedX());

			wheel.SetState.Dispatch(InteractionWheelState.Closed);
			Game.Run(1);
			Assert.Equal(2f, autosavedX());
			Game.AssertNoExceptions();
		}
	}
}
