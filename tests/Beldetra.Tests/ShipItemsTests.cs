using System.Collections.Generic;
using System.Linq;
using Beldetra.Camera;
using Beldetra.Inventory;
using Beldetra.ItemCollector;
using Beldetra.Refactored;
using Beldetra.Story;
using Beldetra.Story.Model;
using Calratec.Dialog;
using Calratec.InputManager.GUI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using ItemState = Beldetra.InteractiveItem.StandardItem.StandardItem.ItemState;

namespace Beldetra.Tests
{
	/// <summary>
	/// The ship's own gags and English's mug, played on the ship as the player reaches it from a
	/// save of it: a click on the floor walks the player to the item, the wheel's button over it
	/// opens the wheel, and a wedge picks what to do with it.
	/// </summary>
	public class ShipItemsTests
	{
		static PlayerState State
		{
			get { return Level.Get<PlayerSignals>().GetState(); }
		}

		static string Said
		{
			get { return GameObject.Find("Subtitle").GetComponent<Text>().text; }
		}

		static string Playing
		{
			get { return EngineHost.AnimatorState(Level.Player.TheAnimator); }
		}

		static bool inState(Component item, string state)
		{
			return item.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(state);
		}

		static Vector2 onScreen(Component item)
		{
			return UnityEngine.Camera.main.WorldToScreenPoint(item.transform.position);
		}

		static bool unlocked(string achievement)
		{
			return EngineHost.ReportedAchievementProgress.Any(report => report.Key == achievement);
		}

		/// <summary>
		/// The inconspicuous door opened on the vacuum twice, the toaster popping until it switches
		/// itself off, the cat's box looked into until the cat has been seen alive and dead, the
		/// tube looked through, the gravity switch looked at, and the globe turned.
		/// </summary>
		[Fact]
		public void TheShipsGagsPlayTheirOwnWayAndReportTheirAchievements()
		{
			ActivitiesTests.ship();
			var door = Object.FindObjectOfType<VacuumItemId>();
			ActivitiesTests.use<VacuumItemId>();
			Assert.True(Game.RunUntil(() => inState(door, "Base Layer.attack"), 300));
			Assert.Equal("Base Layer.Interaction Gags.Vacuum", Playing);
			Assert.True(Game.RunUntil(() => Said == "I'll never get used to that.", 200));
			InsideLevel.Wheel(onScreen(door), InsideLevel.Interact);
			Assert.True(Game.RunUntil(() => inState(door, "Base Layer.NoAttack"), 300));
			Assert.Equal("Base Layer.Interaction Gags.NoVacuum", Playing);

			InsideLevel.Settle();
			var toaster = Object.FindObjectOfType<ToasterItemId>();
			CanvasGroupFader subtitles = toaster.SubtitleCanvas.Canvas;
			ActivitiesTests.use<ToasterItemId>();
			Assert.True(Game.RunUntil(() => subtitles.Visible, 300));
			Assert.Equal("Base Layer.Interaction Gags.Toaster", Playing);
			Assert.True(Game.RunUntil(() => Said == "That toaster has a mind of its own.", 200));
			Assert.True(inState(toaster, "Base Layer.Run"));
			Assert.False(subtitles.Visible);
			Assert.False(toaster.GenericItem.MouseCollider.enabled);

			CatboxId box = Resources.FindObjectsOfTypeAll<CatboxId>().Single();
			// The cat is alive or dead at random each time the box shows; a fixed seed plays the
			// same visits on every run.
			UnityEngine.Random.InitState(27);
			var cats = new HashSet<string>();
			for (int visit = 0; visit < 12 && !unlocked("ACHIEVEMENT_ID_SCHRODINGERS"); visit++)
			{
				InsideLevel.WalkTo(new Vector2(1186f, 867f));
				InsideLevel.Wheel(onScreen(box), InsideLevel.Interact);
				Assert.True(Game.RunUntil(() => Said == "Alive, and not best pleased." || Said == "Oh. Not moving.", 300));
				cats.Add(Said);
				InsideLevel.WalkTo(new Vector2(998f, 605f));
				Assert.False(box.gameObject.activeSelf);
			}
			Assert.Equal(2, cats.Count);
			Assert.True(unlocked("ACHIEVEMENT_ID_SCHRODINGERS"));

			UnityEngine.Camera tube = Object.FindObjectOfType<TubemanCameraView>().GetComponent<UnityEngine.Camera>();
			ActivitiesTests.use<TubemanItemId>();
			Assert.True(Game.RunUntil(() => State == PlayerState.TubemanCam, 300));
			Game.Run(2);
			Assert.Same(tube, UnityEngine.Camera.main);
			Assert.True(Game.RunUntil(() => !Level.Get<IDialogueModel>().IsPlaying, 300));
			Menus.ClickAt(100f, 540f);
			Assert.True(Game.RunUntil(() => Said == "Seen enough.", 120));
			Assert.Equal(PlayerState.Normal, State);
			Assert.False(tube.enabled);

			InsideLevel.Settle();
			Assert.False(unlocked("ACHIEVEMENT_ID_GRAVITY_SWITCH"));
			ActivitiesTests.use<GravSwitchItemId>(InsideLevel.Look);
			Assert.True(Game.RunUntil(() => Said == "The gravity simulator's switch.", 300));
			Assert.True(unlocked("ACHIEVEMENT_ID_GRAVITY_SWITCH"));

			InsideLevel.Settle();
			var globe = Object.FindObjectOfType<GlobeItemId>();
			ActivitiesTests.use<GlobeItemId>();
			Assert.True(Game.RunUntil(() => inState(globe, "Base Layer.turn"), 300));
			Assert.Equal("Base Layer.Interaction Gags.Atlas", Playing);
			Assert.True(Game.RunUntil(() => State == PlayerState.Normal, 120));
			Game.AssertNoExceptions();
		}

		/// <summary>
		/// English's mug taken, filled at the tea machine, tipped over when turned up close, filled
		/// again and handed to Aled from the pilot's seat.
		/// </summary>
		[Fact]
		public void EnglishsMugIsFilledAtTheTeaMachineSpiltWhenTurnedOverUpCloseAndHandedToAled()
		{
			ActivitiesTests.ship();
			var mug = (EnglishMug)Object.FindObjectOfType<EnglishMugItemId>().Item;
			var inventory = Level.Get<InventorySlotManager>();
			IStoryManager story = Level.Get<IStoryManager>();
			ActivitiesTests.use<EnglishMugItemId>();
			Assert.True(Game.RunUntil(() => inventory.HasItem(mug) && State == PlayerState.Normal, 300));
			Assert.True(story.isStateComplete(StoryStates.FindCup));
			fill(mug, false);
			Assert.True(story.isStateComplete(StoryStates.GetTea));

			InsideLevel.OpenFirstSlot();
			InsideLevel.ClickAt(1550f, 210f);
			Assert.True(Game.RunUntil(() => Said == "My own mug.", 120));
			Assert.True(Game.RunUntil(() => !Level.Get<IDialogueModel>().IsPlaying, 300));
			foreach (float y in new[] { 540f, 700f, 860f, 1020f })
			{
				EngineHost.SetMousePosition(new Vector3(960f, y, 0f));
				Game.Run(10);
			}
			Assert.True(Game.RunUntil(() => Playing == "Base Layer.Interaction Gags.SpillMug", 60));
			Assert.True(Game.RunUntil(() => Said == "Oops. My tea.", 120));
			Assert.False(mug.IsFull());

			fill(mug, true);
			InsideLevel.Equip();
			ActivitiesTests.use<Beldetra.InteractiveItem.Factory.CockpitChairItemId>();
			Assert.True(Game.RunUntil(() => State == PlayerState.Cockpit, 300));
			InsideLevel.Wheel(InsideLevel.Aled, InsideLevel.Use);
			Assert.True(Game.RunUntil(() => Said == "Pfft! That's your tea, English. Where's mine?", 300));
			Assert.Equal("Base Layer.Cockpit Sit.SpecialCases.HandMug", Playing);
			Assert.True(Game.RunUntil(() => story.isStateComplete(StoryStates.EnglishCup), 300));
			Assert.Equal(ItemState.Removed, mug.TheState);
			Game.AssertNoExceptions();
		}

		/// <summary>
		/// The mug equipped and used on the tea machine, walked to or where the player stands by it,
		/// until it is back in the inventory full.
		/// </summary>
		static void fill(EnglishMug mug, bool atTheMachine)
		{
			InsideLevel.Equip();
			if (atTheMachine)
			{
				InsideLevel.Wheel(onScreen(Object.FindObjectOfType<GerteaItemId>()), InsideLevel.Use);
			}
			else
			{
				ActivitiesTests.use<GerteaItemId>(InsideLevel.Use);
			}
			Assert.True(Game.RunUntil(() => mug.IsFull() && Level.Get<InventorySlotManager>().HasItem(mug) && State == PlayerState.Normal, 600));
		}
	}
}
