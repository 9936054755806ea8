using System;
using System.Linq;
using Assets.Beldetra.IoC.Context;
using Beldetra.Inventory;
using Beldetra.Loader;
using Beldetra.Options;
using Beldetra.Refactored;
using Calratec;
using Calratec.Dialog;
using Calratec.InputTest;
using Calratec.Menu;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The ship's inside level (GDCBootstrap/GDCContext), started as for a new game or reached as
	/// the player does with a save of it: from the title, a slot saved in the level is loaded. A
	/// save made in normal play starts the game at once; a new file's session starts in the intro.
	/// And the ship played as a user plays it, by the pointer at the places on the screen the
	/// README gives.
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
		public static GameObject Play(FileSave file)
		{
			Saves.Put("Beldetra Save Slot 1", file);
			Game.Boot();
			Game.Get<GameSessionController>(UnityEngine.Object.FindObjectOfType<TitleScreenBootstrap>()).SetSessionToSlotAndLoadSavedLevel(0);
			Assert.True(Game.RunUntilLoaded("InsideImperialise", 600));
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
		/// Where the ship's items are on the screen, and the spots on the floor by them that a click
		/// walks the player to: Aled's mug, the tea machine, the typewriter, the pilot's seat, and
		/// Aled beside it.
		/// </summary>
		public static readonly Vector2 Mug = new Vector2(861f, 727f), MugSpot = new Vector2(856f, 688f);
		public static readonly Vector2 Gertea = new Vector2(1489f, 620f), GerteaSpot = new Vector2(1521f, 568f);
		public static readonly Vector2 TypewriterOnScreen = new Vector2(1080f, 568f), TypewriterSpot = new Vector2(1088f, 510f);
		public static readonly Vector2 Seat = new Vector2(902f, 825f), SeatSpot = new Vector2(900f, 801f);
		public static readonly Vector2 Aled = new Vector2(1018f, 825f);

		/// <summary>
		/// The wheel's wedges, from its button: Interact above, Talk right, Look below, Use left.
		/// </summary>
		public static readonly Vector2 Interact = Vector2.up, Talk = Vector2.right, Look = Vector2.down, Use = Vector2.left;

		/// <summary>
		/// A new game of the ship started as the start loads it, played through the intro: Aled's
		/// first question answered with the upper line (at 960, 300); the player in the pilot's seat.
		/// </summary>
		public static void NewGame()
		{
			Game.Start("InsideImperialise");
			Assert.True(Game.RunUntil(() => ChoiceShown(0), 4000));
			ClickAt(960f, 300f);
			GameObject intro = UnityEngine.Object.FindObjectOfType<Beldetra.Demo.InitIntroSequence>().GameIntroObj;
			Assert.True(Game.RunUntil(() => !Level.Get<IDialogueModel>().IsPlaying && !intro.activeSelf, 600));
		}

		public static string Choice(int choice)
		{
			return UnityEngine.Object.FindObjectOfType<TextRenderView>()._textElement[choice].text.text;
		}

		/// <summary>
		/// The line to choose is on the screen, faded in.
		/// </summary>
		public static bool ChoiceShown(int choice)
		{
			return Choice(choice) != "" && UnityEngine.Object.FindObjectOfType<TextRenderView>()._textElement[choice].GetComponent<CanvasGroup>().alpha == 1f;
		}

		public static string Subtitle
		{
			get { return UnityEngine.Object.FindObjectOfType<TextRenderView>()._mainTextBox.text; }
		}

		public static PlayerState State
		{
			get { return Level.Get<PlayerSignals>().GetState(); }
		}

		public static void ClickAt(Vector2 at)
		{
			ClickAt(at.x, at.y);
		}

		public static void ClickAt(float x, float y, int button = 0)
		{
			EngineHost.SetMousePosition(new Vector3(x, y, 0f));
			Game.Run(2);
			Game.Click(button);
		}

		/// <summary>
		/// Out of the pilot's seat by the arrow at the left of the screen.
		/// </summary>
		public static void LeaveSeat()
		{
			ClickAt(100f, 540f);
			Assert.True(Game.RunUntil(() => State == PlayerState.Normal, 200));
		}

		/// <summary>
		/// The frames until no line is said and the player stands free.
		/// </summary>
		public static void Settle()
		{
			Assert.True(Game.RunUntil(() => !Level.Get<IDialogueModel>().IsPlaying && State == PlayerState.Normal, 300));
		}

		/// <summary>
		/// A click on the floor, and the walk there.
		/// </summary>
		public static void WalkTo(Vector2 spot)
		{
			Settle();
			ClickAt(spot);
			Assert.True(Game.RunUntil(() => State == PlayerState.AutoMove, 30));
			Assert.True(Game.RunUntil(() => State == PlayerState.Normal, 600));
		}

		/// <summary>
		/// The wheel opened on the item in reach by its button, at the item once it has come in
		/// there, and a wedge picked; then the frames until the wheel has closed.
		/// </summary>
		public static void Wheel(Vector2 item, Vector2 wedge)
		{
			var wheel = Level.Get<InteractionWheelSignals>();
			Animator button = UnityEngine.Object.FindObjectOfType<Beldetra.InteractionWheel.InteractionWheelId>().TheAnimator;
			Assert.True(Game.RunUntil(() => wheel.GetState() == InteractionWheelState.ButtonActive && EngineHost.AnimatorState(button) == "Base Layer.button-idle", 300));
			ClickAt(item);
			Assert.True(Game.RunUntil(() => wheel.GetState() == InteractionWheelState.Open, 120));
			ClickAt(item + 150f * wedge);
			Assert.True(Game.RunUntil(() => wheel.GetState() == InteractionWheelState.Closed, 120));
		}

		/// <summary>
		/// Out of the seat to the mug on the floor behind it, taken with the wheel's Interact.
		/// </summary>
		public static GrabbableItem TakeMug()
		{
			var mug = (GrabbableItem)UnityEngine.Object.FindObjectOfType<AledMugItemId>().Item;
			LeaveSeat();
			WalkTo(MugSpot);
			Wheel(Mug, Interact);
			Assert.True(Game.RunUntil(() => Level.Get<InventorySlotManager>().HasItem(mug) && State == PlayerState.Normal, 200));
			return mug;
		}

		/// <summary>
		/// The inventory opened by its pouch at the bottom right, and the menu of its first slot
		/// (Equip at 1550, 290; Examine at 1550, 210).
		/// </summary>
		public static void OpenFirstSlot()
		{
			Settle();
			ClickAt(1800f, 100f);
			Assert.True(Game.RunUntil(() => Level.Get<InventoryPointerInputContext>().IsInExamineState(), 200));
			ClickAt(1800f, 250f);
		}

		/// <summary>
		/// The item of the first slot made the one in hand; the inventory closes with the slot's
		/// menu.
		/// </summary>
		public static void Equip()
		{
			OpenFirstSlot();
			ClickAt(1550f, 290f);
			Assert.True(Game.RunUntil(() => Level.Get<InventorySignals>().GetActiveGrabItem() != null, 200));
			Assert.True(Game.RunUntil(() => !Level.Get<InventoryPointerInputContext>().IsInExamineState(), 200));
			RectTransform menu = UnityEngine.Object.FindObjectOfType<InventoryMono>().SlotManager.ExamineMenu;
			Assert.True(Game.RunUntil(() => !menu.gameObject.activeInHierarchy, 200));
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
