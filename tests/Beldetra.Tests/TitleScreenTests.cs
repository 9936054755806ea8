using System;
using Beldetra.Loader;
using Calratec;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Beldetra.Tests
{
	public class TitleScreenTests
	{
		[Fact]
		public void TheAttractVideoPlaysAfterThirtySecondsIdleAndAClickBringsTheMenuBack()
		{
			Game.Start("TitleScreen");
			TitleMenu menu = TitleMenu.Find();
			RawImage video = menu.Video.GetComponent<RawImage>();
			menu.WaitUntilIn();

			Game.Run(60 * 29);
			Assert.False(video.enabled);
			Assert.True(Game.RunUntil(() => video.enabled, 60 * 3));

			Game.Click();
			Assert.True(Game.RunUntil(() => !video.enabled, 120));
			menu.WaitUntilIn();
			Game.AssertNoExceptions();
		}

		[Fact]
		public void NewGameOverASaveWarnsFirstThenLoadsInsideImperialiseOnAPress()
		{
			Game.Reset();
			Saves.Put("Beldetra Save Slot 2", Saves.File(Levels.OutsideImperialise, new DateTime(2016, 5, 1), "Outside"));
			Game.Boot();
			TitleMenu menu = TitleMenu.Find();
			var loader = Game.Get<ISceneLoader>(menu.View);
			menu.WaitUntilIn();

			Assert.False(menu.NewGameWarning.Visible);
			menu.NewGame.Submit();
			Game.Run(120);
			Assert.True(menu.NewGameWarning.Visible);
			Assert.False(loader.LoadInProgress());

			menu.NewGameWarning.GetComponentInChildren<Calratec.Menu.ApplyChanges>().Submit();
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
			Saves.Put("Beldetra Save Slot 4", Saves.File(Levels.OutsideImperialise, new DateTime(2016, 5, 1), "Outside"));
			Game.Boot();
			TitleMenu menu = TitleMenu.Find();
			menu.WaitUntilIn();

			menu.Continue.Submit();
			Assert.True(Game.RunUntilLoaded("OutsideImperialise", 600));
		}

		[Fact]
		public void LoadOpensTheSlotsAndASavedSlotLoadsItsLevel()
		{
			Game.Reset();
			Saves.Put("Beldetra Save Slot 2", Saves.File(Levels.CockpitSimulator, new DateTime(2016, 5, 1), "Cockpit"));
			Game.Boot();
			TitleMenu menu = TitleMenu.Find();
			menu.WaitUntilIn();

			Assert.False(menu.SaveMenu.Visible);
			menu.Load.Submit();
			Game.Run(90);
			Assert.True(menu.SaveMenu.Visible);
			Assert.Equal("EMPTY SLOT", menu.Slots[0].SlotText.text);
			Assert.False(menu.Slots[0].interactable);
			Assert.Equal("COCKPIT", menu.Slots[1].SlotText.text);

			menu.Slots[1].Submit();
			menu.Slots[1].Submit();
			Assert.True(Game.RunUntilLoaded("CockpitSim", 600));
		}
	}
}
