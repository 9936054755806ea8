using Assets.Beldetra.IoC.Audio;
using Beldetra.Loader;
using Beldetra.Player.Move;
using Beldetra.Story;
using Beldetra.Story.Model;
using Calratec;
using Calratec.DialogueTrees;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using Signals = Calratec.DialogueTrees.DialogueSignalNodeSignals.SignalNodeSignals;

namespace Beldetra.Tests
{
	/// <summary>
	/// The rover mini-game (job 26).
	/// </summary>
	public class RoverTests
	{
		/// <summary>
		/// The rover scene: the player at the remote control with the cutscene before and the
		/// dialogue after, the rover with its wheel setup, engine sounds and centre of mass, where
		/// it starts, and the on-screen stick that drives it.
		/// </summary>
		static void rover(GameObject scene)
		{
			GameObject english = Level.Add("English", scene, typeof(Animator));
			var controller = english.AddComponent<CERoverController>();
			controller.Controller = english.GetComponent<Animator>();
			controller.HeadRotation = Level.Add("Head", english).AddComponent<CEHeadRotation>();
			controller.HeadRotation._animator = controller.Controller;
			controller.HeadRotation.RootTransform = english.transform;
			controller.HeadRotation.HeadTransform = controller.HeadRotation.transform;
			Level.Dialogue<PreRoverCutscene>("PreRoverCutscene", scene, Signals.EndRoverCutscene);
			Level.Dialogue<PostRoverDialogue>("PostRoverDialogue", scene, Signals.EndRoverScene);
			Level.Dialogue<RoverMovedDialogue>("RoverMovedDialogue", scene);
			Level.Add("RoverStart", scene, typeof(RoverStartPositionId));
			GameObject vehicle = Level.Add("Vehicle", scene, typeof(RoverWheelSetupId));
			GameObject body = Level.Add("Rover", vehicle, typeof(Rigidbody), typeof(RoverVehicleControllerId));
			Level.Add("CenterOfMass", body, typeof(RoverCenterOfMassId));
			var move = body.AddComponent<RoverMoveId>();
			controller.HeadRotation.LookAtTransform = body.transform;
			move.EngineSFX = Level.Add("Engine", body, typeof(AudioSource)).GetComponent<AudioSource>();
			move.ProbeLaunchSFX = Level.Add("ProbeLaunch", body, typeof(AudioSource)).GetComponent<AudioSource>();
			move.BreakdownSFX = Level.Add("Breakdown", body, typeof(AudioSource)).GetComponent<AudioSource>();
			move.SkiddingSFX = Level.Add("Skidding", body, typeof(AudioSource)).GetComponent<AudioSource>();
			move.WheelSFX = Level.Add("Wheels", body).AddComponent<PlayRandomAudio>();
			move.Headlights = new GameObject[0];
			move.SmokeParticles = new ParticleSystem[0];
			Level.Add("LeftStick", scene, typeof(RectTransform), typeof(CanvasGroup), typeof(RoverLeftVirtualStickView));
		}

		/// <summary>
		/// The motorised screwdriver, a grabbable item, with its dialogue for using it on Aled.
		/// </summary>
		static ScrewdriverItemId screwdriver(GameObject scene)
		{
			return Items.Grab<ScrewdriverItemId, ItemIconId>(scene, "Screwdriver", go => Level.Dialogue<ScrewdriverOnAledDialogue>("OnAledDialogue", go, Signals.StartRoverCutscene));
		}

		[Fact]
		public void TheScrewdriverDialogueStartsTheRoverWhichStuckUnderThrottleEndsTheGameBackOnTheSurface()
		{
			Level.Start("InsideImperialise", scene => screwdriver(scene));
			Level.With("Rover-Mini-Game", scene =>
			{
				Level.Story(StoryStates.UseMotorWithAled, StoryStates.RoverStuck, StoryStates.RoverBreakdown);
				rover(scene);
			});
			Level.With("OutsideImperialise", scene => Object.FindObjectOfType<ImpOutExitAirlockDestinationId>().transform.position = new Vector3(4f, 0f, 6f));
			Game.Run(2);

			Object.FindObjectOfType<ScrewdriverItemId>().GenericItem.PlayUseOnAledDialogue();
			Assert.True(Game.RunUntil(() => Game.Scene == "Rover-Mini-Game", 300));
			Assert.Equal((int)PlayerLevelState.RoverGermanMotor, Level.Get<GameSession>().TheFile.GetLevel(Levels.RoverMiniGame).Player.PlayerLevelState);

			bool started = false;
			Level.Get<RoverMinigameSignals>().StartRoverMinigame.AddListener(() => started = true);
			Assert.True(Game.RunUntil(() => started, 600));
			var stick = Object.FindObjectOfType<RoverLeftVirtualStickView>();
			EngineHost.SetMousePosition(Vector3.zero);
			stick.OnPointerDown(new PointerEventData(EventSystem.current) { pointerId = -1 });
			EngineHost.SetMousePosition(new Vector3(0f, stick.Radius, 0f));
			var manager = Level.Get<RoverMinigameManager>();
			var story = Level.Get<IStoryManager>();
			Game.Run(8 * 60);
			Assert.False(manager.HasMinigameEnded);
			Assert.True(Game.RunUntil(() => manager.HasMinigameEnded, 2 * 60));
			Assert.True(story.isStateComplete(StoryStates.RoverStuck));
			Assert.False(story.isStateComplete(StoryStates.RoverBreakdown));

			Assert.True(Game.RunUntil(() => Game.Scene == "OutsideImperialise", 10 * 60));
			Game.Run(2);
			var player = Level.Root().GetComponentInChildren<PlayerMoveMono>(true);
			Assert.Equal(new Vector3(4f, 0f, 6f), player.transform.position);
			Assert.False(player.gameObject.activeSelf);
			Assert.True(Object.FindObjectOfType<ImperialiseOutsideItemId>().GenericItem.TheParams.Open);
			Game.AssertNoExceptions();
		}

		/// <summary>
		/// The rover reports each physics step's speed and time; the stand-in's rover never
		/// moves, so the test reports the steps as the rover would at a given speed.
		/// </summary>
		[Theory]
		[InlineData(false, 3f, 10f, false)]
		[InlineData(true, 3f, 5.9f, false)]
		[InlineData(true, 3f, 6.1f, true)]
		public void TheRoverBreaksDownPastEighteenUnitsDrivenOnlyOnceTheEnglishMotorIsIn(bool motorIn, float speed, float seconds, bool breaksDown)
		{
			Level.Start("Rover-Mini-Game", scene => Level.Story(StoryStates.UseMotorWithAled, StoryStates.RoverBreakdown));
			Game.Run(2);
			if (motorIn)
			{
				Level.Get<ProgressStorySignal>().Dispatch(StoryStates.UseMotorWithAled);
			}
			var manager = Level.Get<RoverMinigameManager>();
			int breakdowns = 0, stops = 0;
			Level.Get<RoverMinigameSignals>().Breakdown.AddListener(() => breakdowns++);
			Level.Get<RoverMinigameSignals>().StopRover.AddListener(() => stops++);

			for (float driven = 0f; driven < seconds; driven += 0.02f)
			{
				manager.RoverMoved(speed, 0.02f);
			}
			manager.RoverMoved(speed, 0.02f);

			Assert.Equal(breaksDown, manager.HasMinigameEnded);
			Assert.Equal(breaksDown ? 1 : 0, breakdowns);
			Assert.Equal(breaksDown ? 1 : 0, stops);
			Assert.Equal(breaksDown, Level.Get<IStoryManager>().isStateComplete(StoryStates.RoverBreakdown));
		}
	}
}
