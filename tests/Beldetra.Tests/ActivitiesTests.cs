using Beldetra.InteractionWheel;
using Beldetra.ItemCollector;
using Beldetra.Player.Move;
using Beldetra.Refactored;
using Beldetra.Story;
using Beldetra.Story.Model;
using Calratec.InputManager.GUI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using ItemState = Beldetra.InteractiveItem.StandardItem.StandardItem.ItemState;

namespace Beldetra.Tests
{
	/// <summary>
	/// Activities on board, played on the ship as the player reaches it from a save of
	/// it: a click on the floor walks the player to the activity, a click on the wheel's button
	/// over it opens the wheel, and its upper wedge uses it.
	/// </summary>
	public class ActivitiesTests
	{
		static PlayerState State
		{
			get { return Level.Get<PlayerSignals>().GetState(); }
		}

		static string Said
		{
			get { return GameObject.Find("Subtitle").GetComponent<Text>().text; }
		}

		/// <summary>
		/// The ship loaded from the title's Load menu, from a save of it made in normal play.
		/// </summary>
		internal static void ship(FileSave file = null)
		{
			Game.Reset();
			Saves.Put("Beldetra Save Slot 1", file ?? InsideLevel.Save(PlayerLevelState.Normal));
			TitleMenu.Boot();
			TitleMenu.LoadSlot(0, "InsideImperialise");
			Game.Run(20);
		}

		/// <summary>
		/// Walks to the activity and picks the wheel's upper wedge on it.
		/// </summary>
		internal static void use<T>() where T : ItemId
		{
			use<T>(InsideLevel.Interact);
		}

		/// <summary>
		/// Walks to the activity and picks the wheel's wedge on it.
		/// </summary>
		internal static void use<T>(Vector2 wedge) where T : ItemId
		{
			T item = Object.FindObjectOfType<T>();
			Vector3 spot = item.GetComponentInChildren<ItemDestinationId>().transform.position;
			Vector3 floor = UnityEngine.Camera.main.WorldToScreenPoint(spot);
			Menus.ClickAt(floor.x, floor.y);
			Assert.True(Game.RunUntil(() => State == PlayerState.Normal && Vector3.Distance(spot, Level.Player.transform.position) < 0.5f, 600));
			var wheel = Object.FindObjectOfType<InteractionWheelId>();
			Assert.True(Game.RunUntil(() => Level.Get<Calratec.InteractionWheelSignals>().GetNowItem() == item.Item, 120));
			Game.Run(60);
			Assert.True(Game.RunUntil(() => EngineHost.AnimatorState(wheel.TheAnimator) == "Base Layer.button-idle", 300));
			Vector3 button = wheel.WheelTransform.position;
			Menus.ClickAt(button.x, button.y);
			Game.Run(90);
			Menus.ClickAt(button.x + 150f * wedge.x, button.y + 150f * wedge.y);
		}

		/// <summary>
		/// Presses with the left and the right mouse buttons by turns, ten frames a pair.
		/// </summary>
		static void run(int presses)
		{
			for (int i = 0; i < presses; i++)
			{
				Game.Click(0);
				Game.Click(1);
				Game.Run(6);
			}
		}

		[Fact]
		public void RunningOnTheTreadmillUntilTiredStepsThePlayerOffWithTheWorkoutDone()
		{
			ship();
			use<TreadmillItemId>();
			Assert.True(Game.RunUntil(() => State == PlayerState.Treadmill, 300));
			Assert.True(GameObject.Find("FootPrompt").GetComponent<CanvasGroupFader>().Visible);

			var story = Level.Get<IStoryManager>();
			EngineHost.SetMousePosition(new Vector3(960f, 700f, 0f));
			for (int i = 0; i < 150 && !story.isStateComplete(StoryStates.UseTreadmill); i++)
			{
				run(1);
			}
			Assert.True(story.isStateComplete(StoryStates.UseTreadmill));
			Assert.False(story.isStateActive(StoryStates.UnlockBasement));
			Assert.True(Game.RunUntil(() => Said == "Phew. That'll do.", 120));
			Assert.True(Game.RunUntil(() => State == PlayerState.Normal, 300));
			Game.AssertNoExceptions();
		}

		[Theory]
		[InlineData(0, "Barely warmed up.")]
		[InlineData(40, "Phew. That'll do.")]
		public void TheArrowStepsThePlayerOffSayingHowTiredTheyAre(int presses, string line)
		{
			ship();
			use<TreadmillItemId>();
			Assert.True(Game.RunUntil(() => State == PlayerState.Treadmill, 300));

			EngineHost.SetMousePosition(new Vector3(960f, 700f, 0f));
			run(presses);
			Menus.ClickAt(100f, 540f);
			Assert.True(Game.RunUntil(() => Said == line, 120));
			Assert.True(Game.RunUntil(() => State == PlayerState.Normal, 300));
			Assert.False(Level.Get<IStoryManager>().isStateComplete(StoryStates.UseTreadmill));
			Game.AssertNoExceptions();
		}

		[Fact]
		public void PedallingTheBikePlaysTheRecordUntilThePlayerGetsOffAndItSlowsToAStop()
		{
			ship();
			use<BicycleItemId>();
			Assert.True(Game.RunUntil(() => State == PlayerState.Bicycle, 300));
			AudioSource record = Object.FindObjectOfType<RecordPlayerAudioId>().GetComponent<AudioSource>();
			Assert.False(record.isPlaying);

			EngineHost.SetMousePosition(new Vector3(960f, 700f, 0f));
			run(30);
			Assert.True(Object.FindObjectOfType<BicycleItemId>().GenericItem.minigame.Speed > 1f);
			Assert.True(record.isPlaying);
			Assert.Equal("SpaceWaltz", record.clip.name);

			Menus.ClickAt(1820f, 540f);
			Assert.True(Game.RunUntil(() => State == PlayerState.Normal, 300));
			Assert.True(Game.RunUntil(() => !record.isPlaying, 900));
			Game.AssertNoExceptions();
		}

		[Fact]
		public void TheTelescopeTurnsWithThePlayerLookingThroughItWhileTheLinePlays()
		{
			ship();
			use<TelescopeItemId>();
			Animator telescope = Object.FindObjectOfType<TelescopeItemId>().GetComponent<Animator>();
			Assert.True(Game.RunUntil(() => telescope.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.ScopeTurn"), 300));
			Assert.Equal("Base Layer.Interaction Gags.Scope", EngineHost.AnimatorState(Level.Player.TheAnimator));
			Assert.True(Game.RunUntil(() => Said == "Stars. Lots of them.", 60));
			Assert.True(Game.RunUntil(() => State == PlayerState.Normal, 120));
			Game.AssertNoExceptions();
		}

		[Fact]
		public void TheComputerShowsItsDesktopAsThePlayerTypesThenItsScreensaver()
		{
			ship();
			GameObject desktop = Object.FindObjectOfType<ComputerItemId>().GetComponentInChildren<OS95Id>(true).gameObject;
			use<ComputerItemId>();
			Assert.True(Game.RunUntil(() => desktop.activeSelf, 300));
			Assert.Equal("Base Layer.Interaction Gags.Computer", EngineHost.AnimatorState(Level.Player.TheAnimator));
			Assert.True(Game.RunUntil(() => Said == "Still running OS 95.", 120));
			Assert.Equal(PlayerState.Normal, State);
			Assert.True(Game.RunUntil(() => !desktop.activeSelf, 60 * 31));
			Game.AssertNoExceptions();
		}

		/// <summary>
		/// The metal detector that the trowel from the shrubbery digs out of the cat litter, swept
		/// over the sofa, finds the purse down the back of it, and the purse's coins go into the
		/// claw machine; without them the machine only wants coins.
		/// </summary>
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void TheClawMachineWantsCoinsAndWithThePurseFromTheSofaIsWorkedFromItsCameraUntilCancelled(bool coins)
		{
			ship();
			UnityEngine.Camera camera = Object.FindObjectOfType<ClawMachineCameraView>().GetComponent<UnityEngine.Camera>();
			IStoryManager story = Level.Get<IStoryManager>();
			if (coins)
			{
				var purse = (GrabbableItem)Object.FindObjectOfType<PurseItemId>().Item;
				use<ShrubberyItemId>();
				Assert.True(Game.RunUntil(() => story.isStateComplete(StoryStates.FindSpade) && State == PlayerState.Normal, 300));
				InsideLevel.Equip();
				use<CatLitterItemId>(InsideLevel.Use);
				Assert.True(Game.RunUntil(() => story.isStateComplete(StoryStates.FindMetalDetector) && State == PlayerState.Normal, 300));
				InsideLevel.Equip();
				use<SofaItemId>(InsideLevel.Use);
				Assert.True(Game.RunUntil(() => Said == "There's something metal in there.", 300));
				Assert.True(Game.RunUntil(() => Level.Get<Beldetra.Inventory.InventorySlotManager>().HasItem(purse) && State == PlayerState.Normal, 300));
				Assert.True(story.isStateComplete(StoryStates.FindCoins));
				InsideLevel.Equip();
				use<ClawMachineItemId>(InsideLevel.Use);
				Assert.True(Game.RunUntil(() => story.isStateComplete(StoryStates.CombineCoinsWithClawMachine), 300));
				Assert.Equal(ItemState.Removed, purse.TheState);
				// Once the purse is used, the wheel's button goes to the game controller by the
				// machine until the player steps away and back.
				InsideLevel.WalkTo(new Vector2(960f, 540f));
			}
			use<ClawMachineItemId>();
			if (!coins)
			{
				Assert.True(Game.RunUntil(() => Said == "It wants coins.", 300));
				Assert.True(Game.RunUntil(() => State == PlayerState.Normal, 300));
				Assert.False(camera.enabled);
				return;
			}
			Assert.True(Game.RunUntil(() => State == PlayerState.ClawMachine, 300));
			Game.Run(2);
			Assert.True(camera.enabled);
			Assert.True(Object.FindObjectOfType<ClawMachineVirtualStick>().IsActive);

			Game.Press(KeyCode.R);
			Assert.True(Game.RunUntil(() => State == PlayerState.Normal, 60));
			Assert.False(camera.enabled);
			Assert.True(Game.RunUntil(() => EngineHost.AnimatorState(Level.Player.TheAnimator) == "Base Layer.Movement.Idle", 120));
			Game.AssertNoExceptions();
		}

		[Fact]
		public void TheShipsMapTakesTheViewToItsCameraUntilItsArrowLeadsOut()
		{
			ship();
			UnityEngine.Camera camera = Object.FindObjectOfType<MapLevel1CameraView>().GetComponent<UnityEngine.Camera>();
			use<Beldetra.InteractiveItem.Factory.MapLevel1ItemId>();
			Assert.True(Game.RunUntil(() => State == PlayerState.Map, 300));
			Assert.Same(camera, UnityEngine.Camera.main);
			Assert.True(Game.RunUntil(() => Said == "You are here.", 60));
			Assert.True(Game.RunUntil(() => !Level.Get<Calratec.Dialog.IDialogueModel>().IsPlaying, 300));

			Menus.ClickAt(1820f, 540f);
			Assert.True(Game.RunUntil(() => State == PlayerState.Normal, 120));
			Assert.False(camera.enabled);
			Game.AssertNoExceptions();
		}
	}
}
