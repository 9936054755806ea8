using Assets.Beldetra.IoC.Context;
using Beldetra.Options;
using Calratec.InputManager.GUI;
using Calratec.Menu;
using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The title screen's menu as its scene holds it, under the scene's bootstrap: the menu panel with
	/// its in/out animator and MenuUp, the planets animator, the attract video, the New game, Continue
	/// and Load items, the new-game warning, and the save menu with its four slots, the autosave slot
	/// and the overwrite warning. The scene in player/ holds only the bootstrap yet.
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
		public SaveGame Save;
		public SubMenu SaveMenu;
		public SaveSlot[] Slots = new SaveSlot[4];
		public ApplyChangesWarning OverwriteWarning;
		bool menuIn;

		public static TitleMenu Build()
		{
			var menu = new TitleMenu();
			menu.View = UnityEngine.Object.FindObjectOfType<TitleScreenBootstrap>();
			menu.Signals = Game.Get<TitleScreenSignals>(menu.View);
			menu.Signals.EnableMenu.AddListener(() => menu.menuIn = true);
			menu.Signals.DisableMenu.AddListener(() => menu.menuIn = false);

			GameObject planets = Level.Add("Planets", menu.View.gameObject);
			menu.Planets = animator(planets, "Planets", "Idle", "Idle -go-> menu_to_intro");

			GameObject panel = Level.Add("Menu", menu.View.gameObject);
			Animator panelAnimator = animator(panel, "MainMenu", "MainMenu-Hidden", "MainMenu-Hidden -MenuUp-> MainMenu-In");
			// The controller leaves MainMenu-In when its MenuUp parameter goes false; the placeholder
			// takes transitions only on a trigger, so the menu's hide plays the out state here.
			menu.Signals.HideMenu.AddListener(() => panelAnimator.Play("MainMenu-Out", 0, 0f));
			panel.AddComponent<MenuUp>().planets = menu.Planets;

			GameObject video = Level.Add("IntroVideo", menu.View.gameObject, typeof(RawImage));
			menu.Video = video.AddComponent<IntroVideo>();

			menu.NewGameWarning = warning("NewGameWarning", panel);
			menu.NewGame = Level.Add("NewGame", panel).AddComponent<NewGame>();
			menu.NewGame.planets = menu.Planets;
			menu.NewGame.ShowWarning = menu.NewGameWarning;
			menu.Continue = Level.Add("Continue", panel).AddComponent<Continue>();
			menu.Continue.planets = menu.Planets;

			menu.SaveMenu = subMenu("SaveMenu", menu.View.gameObject);
			GameObject slots = Level.Add("Slots", menu.SaveMenu.gameObject);
			for (int i = 0; i < 4; i++)
			{
				menu.Slots[i] = Menus.Slot<SaveSlot>(slots, "Slot " + (i + 1), i);
			}
			Menus.Slot<AutoSaveSlot>(slots, "AutoSave", 0);
			menu.OverwriteWarning = warning("OverwriteWarning", slots);
			slots.AddComponent<SaveSlots>();

			menu.Load = Level.Add("Load", panel).AddComponent<TitlescreenLoad>();
			menu.Load.menu = panelAnimator;
			menu.Load._loadMenu = menu.SaveMenu;
			menu.Save = Level.Add("Save", panel).AddComponent<SaveGame>();
			menu.Save.current = subMenu("Pause", menu.View.gameObject);
			menu.Save.next = menu.SaveMenu;
			return menu;
		}

		/// <summary>
		/// Runs the frames until the menu has come in and its items take a submit.
		/// </summary>
		public void WaitUntilIn()
		{
			Assert.True(Game.RunUntil(() => menuIn, 600), "the title menu never came in");
		}

		static Animator animator(GameObject go, string controller, string defaultState, params string[] transitions)
		{
			var theAnimator = go.AddComponent<Animator>();
			theAnimator.runtimeAnimatorController = EngineHost.AnimatorController(controller, defaultState, transitions);
			return theAnimator;
		}

		static CanvasGroupFader hidden(GameObject go)
		{
			go.AddComponent<CanvasGroup>();
			var fader = go.AddComponent<CanvasGroupFader>();
			fader.InstandOff();
			return fader;
		}

		static SubMenu subMenu(string name, GameObject parent)
		{
			GameObject go = Level.Add(name, parent);
			CanvasGroupFader canvasGroup = hidden(go);
			var sub = go.AddComponent<SubMenu>();
			sub.canvasGroup = canvasGroup;
			return sub;
		}

		static ApplyChangesWarning warning(string name, GameObject parent)
		{
			GameObject go = Level.Add(name, parent);
			Level.Add("Revert", go).AddComponent<RevertChanges>();
			Level.Add("Apply", go).AddComponent<ApplyChanges>();
			CanvasGroupFader canvasGroup = hidden(go);
			var theWarning = go.AddComponent<ApplyChangesWarning>();
			theWarning.canvasGroup = canvasGroup;
			return theWarning;
		}
	}
}
