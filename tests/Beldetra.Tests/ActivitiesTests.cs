using Beldetra.Player.Move;
using Beldetra.Refactored;
using Beldetra.Story;
using Beldetra.Story.Model;
using Calratec.DialogueTrees;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// Activities on board (job 27).
	/// </summary>
	public class ActivitiesTests
	{
		/// <summary>
		/// The treadmill with its belt and sound, how the player's pace and tiredness follow the
		/// presses, and what the player says stepping off.
		/// </summary>
		static void treadmill(GameObject scene)
		{
			Level.PlayerAnimator("Base Layer.Movement.Idle -Treadmill-> Base Layer.Treadmill.TreadmillMount", "Base Layer.Treadmill.TreadmillMount -> Base Layer.Treadmill.IdleTreadmill",
				"Base Layer.Treadmill.TreadmillDismount -> Base Layer.Movement.Idle");
			var id = Items.Standard<TreadmillItemId>(scene, "Treadmill");
			id.NoFatigue = Level.Dialogue<DTOwner>("NoFatigue", id.gameObject);
			id.LittleFatigued = Level.Dialogue<DTOwner>("LittleFatigued", id.gameObject);
			id.LostMass = Level.Dialogue<DTOwner>("LostMass", id.gameObject);
			var minigame = Level.Add("TreadmillMinigame", id.gameObject).AddComponent<TreadmillMinigame>();
			minigame.DecayRateToSpeed = AnimationCurve.Linear(0f, 1f, 1f, 1f);
			minigame.LessThanWalkingSpeed = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			minigame.MoreThanWalkingSpeed = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			minigame.FatigueCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			minigame.TreadmillBeltSFX = Level.Add("BeltSFX", minigame.gameObject).AddComponent<SFXView>();
			minigame.Belt = Level.Add("Belt", minigame.gameObject, typeof(MeshRenderer)).AddComponent<TreadmillBelt>();
			minigame.RunningPaceRateOfChange = 0.5f;
			minigame.TargetBPM = 120f;
			minigame.PreFatigueTime = 0.5f;
			minigame.FatigueTime = 2f;
		}

		/// <summary>
		/// The player at the treadmill uses it and is on it, standing still.
		/// </summary>
		static PlayerMoveMono mount()
		{
			Game.Run(2);
			var item = Object.FindObjectOfType<TreadmillItemId>();
			Level.StandAt(item);
			var player = Level.Player;
			item.GenericItem.OnInteract();
			Assert.True(Game.RunUntil(() => player.TheAnimator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.Treadmill.IdleTreadmill"), 300));
			Game.Run(2);
			return player;
		}

		[Fact]
		public void LeftAndRightClicksRunTheTreadmillUntilTiredWhichEndsTheTreadmillTaskAndUnlocksTheWorkout()
		{
			Level.Start("InsideImperialise", scene =>
			{
				Level.Story(StoryStates.UseTreadmill, StoryStates.UnlockBasement);
				treadmill(scene);
			});
			PlayerMoveMono player = mount();
			var minigame = Object.FindObjectOfType<TreadmillMinigame>();
			var story = Level.Get<IStoryManager>();

			for (int i = 0; i < 5; i++)
			{
				Game.Click(0);
				Game.Click(1);
				Game.Run(8);
			}
			Assert.True(minigame.Speed > 1f);
			Assert.True(Game.RunUntil(() =>
			{
				Game.Click(0);
				Game.Click(1);
				Game.Run(8);
				return story.isStateComplete(StoryStates.UseTreadmill);
			}, 60));
			Assert.Equal(PlayerState.BlockingInteractionWheelAndInventory, Level.Get<PlayerSignals>().GetState());

			// The controller dismounts once its Treadmill flag is cleared; the stand-in's
			// placeholder takes transitions only on a flag being set, so the test plays the state.
			player.TheAnimator.Play("Base Layer.Treadmill.TreadmillDismount", 0, 0f);
			Assert.True(Game.RunUntil(() => player.TheAnimator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.Movement.Idle"), 120));
			Game.Run(2);
			Assert.Contains(EngineHost.ReportedAchievementProgress, p => p.Key == "ACHIEVEMENT_ID_WORKOUT_TREADMILL");
			Assert.Equal(PlayerState.Normal, Level.Get<PlayerSignals>().GetState());
			Game.AssertNoExceptions();
		}

		[Theory]
		[InlineData(0)]
		[InlineData(1)]
		public void PressingOneButtonOverAndOverDoesNotRun(int button)
		{
			Level.Start("InsideImperialise", treadmill);
			mount();

			for (int i = 0; i < 10; i++)
			{
				Game.Click(button);
				Game.Click(button);
				Game.Run(8);
			}

			Assert.True(Object.FindObjectOfType<TreadmillMinigame>().Speed < 0.1f);
		}
	}
}
