using System.Linq;
using Assets.Beldetra.IoC.Context;
using Beldetra.Options;
using Calratec.Menu;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The title screen's menu as its scene holds it: the planets' animator, the attract video, the
	/// New game, Continue and Load items, the new-game warning, and the save menu the load opens
	/// with its four slots and the overwrite warning.
	/// </summary>
	public class TitleMenu
	{
		public ContextView View;
		public TitleScreenSignals Signals;
		public Animator Planets;
		public IntroVideo Video;
		public NewGame NewGame;
		public ApplyChangesWarning NewGameWarning;
		public Continue Continue;
		public TitlescreenLoad Load;
		public SubMenu SaveMenu;
		public SaveSlot[] Slots;
		public ApplyChangesWarning OverwriteWarning;
		bool menuIn;

		public static TitleMenu Find()
		{
			var menu = new TitleMenu();
			menu.View = Object.FindObjectOfType<TitleScreenBootstrap>();
			menu.Signals = Game.Get<TitleScreenSignals>(menu.View);
			menu.Signals.EnableMenu.AddListener(() => menu.menuIn = true);
			menu.Signals.DisableMenu.AddListener(() => menu.menuIn = false);
			menu.Planets = Object.FindObjectOfType<Planets>().GetComponent<Animator>();
			menu.Video = Object.FindObjectOfType<IntroVideo>();
			menu.NewGame = Object.FindObjectOfType<NewGame>();
			menu.NewGameWarning = menu.NewGame.ShowWarning;
			menu.Continue = Object.FindObjectOfType<Continue>();
			menu.Load = Object.FindObjectOfType<TitlescreenLoad>();
			menu.SaveMenu = menu.Load._loadMenu;
			menu.Slots = menu.SaveMenu.GetComponentsInChildren<SaveSlot>().Where(slot => !(slot is AutoSaveSlot)).ToArray();
			menu.OverwriteWarning = menu.SaveMenu.GetComponentInChildren<ApplyChangesWarning>();
			return menu;
		}

		/// <summary>
		/// Runs the frames until the menu has come in and its items take a submit.
		/// </summary>
		public void WaitUntilIn()
		{
			Assert.True(Game.RunUntil(() => menuIn, 600), "the title menu never came in");
		}
	}
}
