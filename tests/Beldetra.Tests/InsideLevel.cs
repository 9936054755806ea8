using System;
using Assets.Beldetra.IoC.Context;
using Beldetra.Loader;
using Beldetra.Options;
using Calratec.Menu;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The ship's inside level (GDCBootstrap/GDCContext), started as for a new game or reached as
	/// the player does with a save of it: from the title, a slot saved in the level is loaded. A
	/// save made in normal play starts the game at once; a new file's session starts in the intro.
	/// Objects the test adds to the scene go under the bootstrap with the scene's own, before its
	/// first frame.
	/// </summary>
	public static class InsideLevel
	{
		public static FileSave Save(PlayerLevelState state)
		{
			FileSave file = Saves.File(Levels.InsideImperialise, new DateTime(2016, 5, 1), "Inside");
			file.GetLevel(Levels.InsideImperialise).Player.PlayerLevelState = (int)state;
			return file;
		}

		/// <summary>
		/// Loads the level from slot 1 holding the file, as the title's load menu does, on the
		/// engine the test has reset, with the saves it has put.
		/// </summary>
		public static GameObject Play(FileSave file, Action<GameObject> scene = null)
		{
			Saves.Put("Beldetra Save Slot 1", file);
			Level.With("InsideImperialise", scene ?? (objects => { }));
			Game.Boot();
			Game.Get<GameSessionController>(UnityEngine.Object.FindObjectOfType<TitleScreenBootstrap>()).SetSessionToSlotAndLoadSavedLevel(0);
			Assert.True(Game.RunUntilLoaded("InsideImperialise", 600));
			Game.Run(5);
			return Level.Root();
		}

		/// <summary>
		/// On a fresh engine, the level loaded from a save made in normal play.
		/// </summary>
		public static GameObject Play(Action<GameObject> scene = null)
		{
			Game.Reset();
			return Play(Save(PlayerLevelState.Normal), scene);
		}

		/// <summary>
		/// The level started straight from the engine, as for a new game: the session's new file.
		/// </summary>
		public static GameObject Start(Action<GameObject> scene = null)
		{
			Level.Start("InsideImperialise", scene ?? (objects => { }));
			Game.Run(5);
			return Level.Root();
		}

		/// <summary>
		/// The pause menu (Resume, Save, Exit), the save menu with its four slots, the autosave
		/// slot and the overwrite warning, added to the running level.
		/// </summary>
		public class PauseMenus
		{
			public Calratec.Menu.PauseMenu Pause;
			public SubMenu SaveMenu;
			public SaveSlot[] Slots = new SaveSlot[4];
			public ApplyChangesWarning OverwriteWarning;

			public PauseMenus()
			{
				GameObject menus = Menus.Panel(Level.Root(), "PauseMenus");
				Pause = Menus.Item<Calratec.Menu.PauseMenu>(menus, "PauseMenu");
				Pause.pauseMenu = Menus.Item<SubMenu>(menus, "Main");
				Pause.canvasGroup.InstandOff();
				Pause.pauseMenu.canvasGroup.InstandOff();
				GameObject main = Pause.pauseMenu.gameObject;
				Menus.Item<Resume>(main, "Resume");
				Menus.Item<Calratec.Menu.ExitGame>(main, "Exit");
				var save = Menus.Item<SaveGame>(main, "Save");
				save.current = Pause.pauseMenu;
				save.next = SaveMenu = Menus.Item<SubMenu>(menus, "SaveMenu");
				SaveMenu.canvasGroup.InstandOff();
				GameObject slots = Level.Add("Slots", SaveMenu.gameObject);
				for (int i = 0; i < 4; i++)
				{
					Slots[i] = Menus.Slot<SaveSlot>(slots, "Slot " + (i + 1), i);
				}
				Menus.Slot<AutoSaveSlot>(slots, "AutoSave", 0);
				OverwriteWarning = Menus.Item<ApplyChangesWarning>(slots, "OverwriteWarning");
				OverwriteWarning.canvasGroup.InstandOff();
				Menus.Item<RevertChanges>(OverwriteWarning.gameObject, "Revert");
				Menus.Item<ApplyChanges>(OverwriteWarning.gameObject, "Apply");
				Menus.Open(menus);
				slots.AddComponent<SaveSlots>();
			}
		}
	}
}
