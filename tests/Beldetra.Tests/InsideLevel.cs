using System;
using System.Linq;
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
		/// The level's pause menu (Resume, Save, Exit) and the save menu with its four slots and
		/// the overwrite warning.
		/// </summary>
		public class PauseMenus
		{
			public Calratec.Menu.PauseMenu Pause;
			public SubMenu SaveMenu;
			public SaveSlot[] Slots;
			public ApplyChangesWarning OverwriteWarning;

			public PauseMenus()
			{
				Pause = UnityEngine.Object.FindObjectOfType<Calratec.Menu.PauseMenu>();
				SaveMenu = Pause.GetComponentInChildren<SaveGame>().next;
				Slots = SaveMenu.GetComponentsInChildren<SaveSlot>().Where(slot => !(slot is AutoSaveSlot)).ToArray();
				OverwriteWarning = SaveMenu.GetComponentInChildren<ApplyChangesWarning>();
			}
		}

		/// <summary>
		/// The ship's typewriter.
		/// </summary>
		public static TypewriterItem Typewriter()
		{
			return UnityEngine.Object.FindObjectOfType<TypewriterItemId>().GenericItem;
		}
	}
}
