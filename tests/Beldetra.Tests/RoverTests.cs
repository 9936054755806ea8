/*
 * Each test starts the rover scene and calls launch(), which holds the mouse on the left stick
 * until StartRoverMinigame completes. The tests then read the rover's z position and the end flag
 * of RoverMinigameManager. Left Control switches the claw on and off. Dispatching UseMotorWithAled
 * before the launch leads to the breakdown ending instead of the camp.
 */
using Assets.Beldetra.IoC.Tutorials._View;
using Beldetra.Story;
using Beldetra.Story.Model;
using Calratec.Dialog;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The rover mini-game, played on its on-screen stick.
	/// </summary>
	public class RoverTests
	{
		/// <summary>
		/// Plays the scene to the drive: once the player has the control, a finger held on the left
		/// stick pushes it full up, until the rover is launched where it lands.
		/// </summary>
		static Transform launch(IStoryManager story)
		{
			var tutorial = Object.FindObjectOfType<TutorialTextView>();
			// Touching waits until the reminder text box holds "RoverTutorial".
			Assert.True(Game.RunUntil(() => tutorial._reminderTextBox.text == "RoverTutorial", 300));
			EngineHost.SetMousePosition(new Vector3(250f, 250f, 0f));
			// The button goes down at (250, 250) and stays held while the pointer moves 100 px up,
			// which the stick reads as pushed full up; no test releases it.
			EngineHost.SetMouseButton(0, true);
			Game.Run(1);
			EngineHost.SetMousePosition(new Vector3(250f, 350f, 0f));
			Assert.True(Game.RunUntil(() => story.isStateComplete(StoryStates.StartRoverMinigame), 600));
			Transform rover = Object.FindObjectOfType<RoverMoveId>().transform;
			// The rover is still at the origin when the state completes, so z counts distance
			// driven from zero.
			Assert.Equal(Vector3.zero, rover.position);
			return rover;
		}

		[Fact]
		public void TheRoverDrivenByItsStickPastItsClawIsCaughtAtTheFrenchCampAndTheGameGoesBackOutside()
		{
			Game.Start("Rover-Mini-Game");
			var subtitle = Object.FindObjectOfType<TextRenderView>()._mainTextBox;
			Assert.True(Game.RunUntil(() => subtitle.text == "Right, let's see if this thing drives.", 120));
			var story = Level.Get<IStoryManager>();
			Transform rover = launch(story);
			Game.Run(60);
			Assert.True(rover.position.z > 1f);

			// The first press puts the input context in its claw state. After thirty frames z is
			// sampled and is unchanged thirty frames later; a second press lets z grow again.
			Game.Press(KeyCode.LeftControl);
			Assert.Equal(RoverMiniGameInputContext.RoverMiniGameStates.Claw, Level.Get<RoverMiniGameNormalInputSignals>().GetState());
			Game.Run(30);
			float held = rover.position.z;
			Game.Run(30);
			Assert.Equal(held, rover.position.z);
			Game.Press(KeyCode.LeftControl);
			Assert.True(Game.RunUntil(() => rover.position.z > held, 60));

			var manager = Level.Get<RoverMinigameManager>();
			Assert.True(Game.RunUntil(() => manager.HasMinigameEnded, 300));
			Assert.True(story.isStateComplete(StoryStates.SpotFrenchCamp));
			// Without the motor, the run ends at the French camp and RoverBreakdown stays
			// incomplete.
			Assert.False(story.isStateComplete(StoryStates.RoverBreakdown));
			Assert.True(Game.RunUntil(() => subtitle.text == "Well, that's the rover gone.", 600));
			Assert.True(Game.RunUntil(() => Game.Scene == "OutsideImperialise", 300));
			Game.AssertNoExceptions();
		}

		[Fact]
		public void WithTheEnglishMotorInTheRoverBreaksDownOnceDrivenEighteenUnitsAndItsStickGoes()
		{
			Game.Start("Rover-Mini-Game");
			Game.Run(2);
			// The motor state is dispatched two frames in, before the launch, so the drive takes
			// the breakdown path.
			Level.Get<ProgressStorySignal>().Dispatch(StoryStates.UseMotorWithAled);
			var story = Level.Get<IStoryManager>();
			Transform rover = launch(story);

			var manager = Level.Get<RoverMinigameManager>();
			Assert.True(Game.RunUntil(() => manager.HasMinigameEnded, 300));
			// The breakdown stops the rover between 17.5 and 19 units along z.
			Assert.InRange(rover.position.z, 17.5f, 19f);
			Assert.True(story.isStateComplete(StoryStates.RoverBreakdown));
			Game.Run(1);
			// One frame after the breakdown, the left stick's canvas group is fully transparent.
			Assert.Equal(0f, Object.FindObjectOfType<RoverLeftVirtualStickView>().GetComponent<CanvasGroup>().alpha);
		}

		[Fact]
		public void HeldAgainstTheBrakesOfItsClawForNineSecondsTheRoverIsStuck()
		{
			Game.Start("Rover-Mini-Game");
			var story = Level.Get<IStoryManager>();
			launch(story);
			Game.Press(KeyCode.LeftControl);
			var manager = Level.Get<RoverMinigameManager>();
			// After 480 frames, which is eight seconds, the game has not ended; it must end within
			// 120 more, so the limit falls between eight and ten seconds.
			Game.Run(8 * 60);
			Assert.False(manager.HasMinigameEnded);
			Assert.True(Game.RunUntil(() => manager.HasMinigameEnded, 2 * 60));
			Assert.True(story.isStateComplete(StoryStates.RoverStuck));
		}
	}
}
