using Assets.Beldetra.IoC.CockpitSim.Context;
using Beldetra.PauseMenu;
using Calratec.Menu;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// Pause, resume and leaving (job 13), and the pause input context's states. The title screen binds
	/// no pause context, so these run in the cockpit, whose context binds the pause contexts. The
	/// cockpit's own start still stops where its scene lacks the story graph (its bootstrap's Start and
	/// Update throw), so these tests check the pause path's results, not that the frames ran clean.
	/// </summary>
	public class PauseTests
	{
		static GameObject Cockpit()
		{
			Game.Start("CockpitSim");
			Game.Run(2);
			return Object.FindObjectOfType<CockpitSimBootstrap>().gameObject;
		}

		static Calratec.Menu.PauseMenu PauseMenu(GameObject scene)
		{
			GameObject menus = Menus.Panel(scene, "PauseMenus");
			var pause = Menus.Item<Calratec.Menu.PauseMenu>(menus, "PauseMenu");
			pause.pauseMenu = Menus.Item<SubMenu>(menus, "Main");
			Menus.Item<Resume>(pause.pauseMenu.gameObject, "Resume");
			Menus.Open(menus);
			return pause;
		}

		[Fact]
		public void ReturnPausesTheGameAndResumeLetsItGoOn()
		{
			var pause = PauseMenu(Cockpit());

			Game.Press(KeyCode.Return);

			Assert.Equal(0f, Time.timeScale);
			Assert.True(pause.canvasGroup.Visible);
			Assert.True(pause.pauseMenu.Visible);

			Menus.Click(pause.pauseMenu.GetComponentInChildren<Resume>());

			Assert.Equal(1f, Time.timeScale);
			Assert.False(pause.canvasGroup.Visible);
		}

		[Fact]
		public void LegacyPauseMenuElementsGoToTheTitleOrQuit()
		{
			GameObject menu = Menus.Panel(Cockpit(), "LegacyPauseMenu");
			var toTitle = Menus.Item<ToTitleScreenElementMono>(menu, "ToTitleScreen");
			var exit = Menus.Item<ExitGameElementMono>(menu, "ExitGame");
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
			GameObject cockpit = Cockpit();
			PauseMenu(cockpit);
			var menuSignals = Game.Get<MenuSignals>(cockpit.GetComponent<ContextView>());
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
