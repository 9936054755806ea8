using System;
using Beldetra.Loader;
using Beldetra.PauseMenu;
using Calratec.Extensions;
using Calratec.Menu;
using Player;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// Pause, resume and leaving (job 13), and the pause input context's states, in the ship in
	/// normal play, where the player comes by loading a save of it.
	/// </summary>
	public class PauseTests
	{
		static InsideLevel.PauseMenus Ship()
		{
			InsideLevel.Play();
			return new InsideLevel.PauseMenus();
		}

		[Fact]
		public void ReturnPausesTheGameAndResumeLetsItGoOn()
		{
			var pause = Ship().Pause;

			Game.Press(KeyCode.Return);

			Assert.Equal(0f, Time.timeScale);
			Assert.True(pause.canvasGroup.Visible);
			Assert.True(pause.pauseMenu.Visible);

			Menus.Click(pause.pauseMenu.GetComponentInChildren<Resume>());

			Assert.Equal(1f, Time.timeScale);
			Assert.False(pause.canvasGroup.Visible);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void ExitFromThePauseMenuAutosavesTheShipThenLoadsTheTitleScreen()
		{
			var pause = Ship().Pause;
			Game.Press(KeyCode.Return);
			Assert.False(PlayerPrefs.HasKey("Beldetra Save AutoSave"));

			Menus.Click(pause.pauseMenu.GetComponentInChildren<Calratec.Menu.ExitGame>());

			FileSave autosave = PlayerPrefs.GetString("Beldetra Save AutoSave").DeserializeJsonToObject<FileSave>();
			Assert.Equal(Levels.InsideImperialise, autosave.GetSavedLevel());
			Assert.Equal(DateTime.Now.Date, autosave.TheSaveMetadata.Date.Date);
			Assert.True(Game.RunUntil(() => Game.Scene == "TitleScreen", 600));
			Game.AssertNoExceptions();
		}

		[Fact]
		public void LegacyPauseMenuElementsGoToTheTitleOrQuit()
		{
			Ship();
			GameObject menu = Menus.Panel(Level.Root(), "LegacyPauseMenu");
			var toTitle = Scenes.MenuItem<ToTitleScreenElementMono>(menu, "ToTitleScreen");
			var exit = Scenes.MenuItem<ExitGameElementMono>(menu, "ExitGame");
			Menus.Open(menu);

			toTitle.ExecuteElement();
			Game.Run(1);
			Assert.Equal("TitleScreen", Game.Scene);

			exit.ExecuteElement();
			Assert.True(Application.isQuitting);
		}

		[Fact]
		public void ThePausedStateTakesTheMenuButtonsAndAHeldButtonEndsWhereItStarted()
		{
			Ship();
			var menuSignals = Level.Get<MenuSignals>();
			int downs = 0, ups = 0, cancels = 0;
			menuSignals.Select.OnDown.AddListener(() => downs++);
			menuSignals.Select.OnUp.AddListener(() => ups++);
			menuSignals.Cancel.OnDown.AddListener(() => cancels++);

			Game.Press(KeyCode.Space);
			Assert.Equal(0, downs);

			Game.Press(KeyCode.Return);
			Game.Press(KeyCode.Space);
			Game.Press(KeyCode.R);
			Assert.Equal(new[] { 1, 1, 1 }, new[] { downs, ups, cancels });

			EngineHost.SetKey(KeyCode.Space, true);
			Game.Run(2);
			Game.Press(KeyCode.Return);
			Assert.Equal(1f, Time.timeScale);
			EngineHost.SetKey(KeyCode.Space, false);
			Game.Run(2);
			Assert.Equal(new[] { 2, 2 }, new[] { downs, ups });

			Game.Press(KeyCode.Space);
			Game.Press(KeyCode.R);
			Assert.Equal(new[] { 2, 2, 1 }, new[] { downs, ups, cancels });
		}
	}
}
