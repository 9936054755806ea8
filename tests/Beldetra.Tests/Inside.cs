using System;
using Assets.Beldetra.IoC.GDC;
using Beldetra.Demo;
using Beldetra.ItemCollector;
using Beldetra.Loader;
using Beldetra.Options;
using Beldetra.Story._View;
using Calratec.Menu;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The ship's level, InsideImperialise, and what its scene holds that the start's scene does
	/// not, added under its bootstrap: the pause menu (Resume, Save, Exit), the save menu with its
	/// four slots, the autosave slot and the overwrite warning, and the typewriter.
	/// </summary>
	public class Inside
	{
		public ContextView View;
		public Calratec.Menu.PauseMenu Pause;
		public SubMenu SaveMenu;
		public SaveSlot[] Slots = new SaveSlot[4];
		public ApplyChangesWarning OverwriteWarning;
		public TypewriterItem Typewriter;

		/// <summary>
		/// The level loaded by itself on a fresh engine: a new game's ship, waiting in its intro.
		/// </summary>
		public static Inside Start()
		{
			Game.Start("InsideImperialise");
			Game.Run(2);
			return new Inside { View = UnityEngine.Object.FindObjectOfType<GDCBootstrap>() };
		}

		/// <summary>
		/// The way into the level a player takes with a save of it: the boot, then Continue on the
		/// title screen, which loads the latest save, here the given file put in the first slot.
		/// </summary>
		public static Inside Continue(FileSave file)
		{
			Saves.Put("Beldetra Save Slot 1", file);
			Game.Boot();
			TitleMenu title = TitleMenu.Build();
			title.WaitUntilIn();
			title.Continue.Submit();
			Assert.True(Game.RunUntilLoaded("InsideImperialise", 900));
			Game.Run(10);
			return new Inside { View = UnityEngine.Object.FindObjectOfType<GDCBootstrap>() };
		}

		/// <summary>
		/// A save of the ship in normal play, past the intro.
		/// </summary>
		public static FileSave Save(DateTime date)
		{
			FileSave file = Saves.File(Levels.InsideImperialise, date, "Inside");
			file.GetLevel(Levels.InsideImperialise).Player.PlayerLevelState = (int)PlayerLevelState.Normal;
			return file;
		}

		public T Get<T>()
		{
			return Game.Get<T>(View);
		}

		/// <summary>
		/// The menus, and the intro's view with its planets camera under the inactive intro object,
		/// which a save looks up to tell whether the screenshot would show the intro.
		/// </summary>
		public Inside WithMenus()
		{
			GameObject intro = UnityEngine.Object.FindObjectOfType<InitIntroSequence>().GameIntroObj;
			add("StartIntroDialogue", intro, typeof(StartIntroDialogue)).GetComponent<StartIntroDialogue>().planetsCamera = add("PlanetsCamera", intro, typeof(UnityEngine.Camera)).GetComponent<UnityEngine.Camera>();
			GameObject menus = Menus.Panel(View.gameObject, "PauseMenus");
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
			GameObject slots = add("Slots", SaveMenu.gameObject);
			for (int i = 0; i < 4; i++)
			{
				Slots[i] = slot<SaveSlot>("Slot " + (i + 1), slots, i);
			}
			slot<AutoSaveSlot>("AutoSave", slots, 0);
			OverwriteWarning = Menus.Item<ApplyChangesWarning>(slots, "OverwriteWarning");
			OverwriteWarning.canvasGroup.InstandOff();
			Menus.Item<RevertChanges>(OverwriteWarning.gameObject, "Revert");
			Menus.Item<ApplyChanges>(OverwriteWarning.gameObject, "Apply");
			Menus.Open(menus);
			slots.AddComponent<SaveSlots>();
			return this;
		}

		/// <summary>
		/// The typewriter, with the spot the player walks to just in front of where the player
		/// stands.
		/// </summary>
		public Inside WithTypewriter()
		{
			GameObject go = add("Typewriter", View.gameObject);
			add("ItemTransform", go, typeof(ItemTransformId));
			add("ItemDestination", go, typeof(ItemDestinationId)).transform.localPosition = new Vector3(0f, 0f, 0.1f);
			add("ItemCollider", go, typeof(BoxCollider), typeof(ItemColliderId));
			add("ItemMouseCollider", go, typeof(BoxCollider), typeof(ItemMouseColliderId));
			go.SetActive(false);
			var id = go.AddComponent<TypewriterItemId>();
			id.DisplayText = ScriptableObject.CreateInstance<MenuTextSO>();
			go.SetActive(true);
			Typewriter = id.GenericItem;
			return this;
		}

		static GameObject add(string name, GameObject parent, params Type[] components)
		{
			var go = new GameObject(name, components);
			go.transform.SetParent(parent.transform, false);
			return go;
		}

		static T slot<T>(string name, GameObject parent, int number) where T : SaveSlot
		{
			var theSlot = Menus.Item<T>(parent, name);
			theSlot.SlotNumber = number;
			return theSlot;
		}
	}
}
