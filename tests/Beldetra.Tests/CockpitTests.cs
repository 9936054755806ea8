using System.Linq;
using Assets.Beldetra.IoC.CockpitSim;
using Assets.Beldetra.IoC.CockpitSim._View;
using Assets.Beldetra.IoC.CockpitSim.Model;
using Beldetra.Story;
using Calratec;
using Calratec.Dialog;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The cockpit simulator, as the start builds it: once the intro hands over control, a
	/// click on a button of the console sends the hand on its side to press it. Each button takes
	/// the next of the shuffled actions, whose reactions raise the threat; the ninth ends the
	/// flight, and the end sequence goes back to the ship.
	/// </summary>
	public class CockpitTests
	{
		static Button[] buttons;

		static void start()
		{
			Game.Start("CockpitSim");
			Game.Run(8 * 60);
			buttons = Object.FindObjectsOfType<Button>().OrderBy(b => b.name).ToArray();
		}

		static string announced
		{
			get { return Object.FindObjectOfType<TextRenderView>()._reminderTextBox.text; }
		}

		/// <summary>
		/// Points at the button and clicks, then waits until the hand has pressed it and is back.
		/// </summary>
		static void press(Button button)
		{
			bool on = button.On;
			Vector3 at = UnityEngine.Camera.main.WorldToScreenPoint(button.transform.position);
			EngineHost.SetMousePosition(new Vector3(at.x, at.y, 0f));
			Game.Run(2);
			Game.Click();
			Assert.True(Game.RunUntil(() => button.On != on, 300));
			Assert.True(Game.RunUntil(() => !Object.FindObjectsOfType<HandView>().Any(h => h.isInteracting()), 300));
		}

		[Fact]
		public void ClickedButtonsRaiseTheThreatWithTheirWarningsAndTheNinthEndsTheFlightBackInTheShip()
		{
			start();
			var model = Level.Get<ICockpitSimModel>();
			var seen = new System.Collections.Generic.List<string>();

			foreach (Button button in buttons.Take(8))
			{
				press(button);
				seen.Add(announced);
			}
			Assert.Equal(7.5f, model.Threat);
			Assert.Equal(SystemStatus.Critical, model.Status);
			Assert.Contains("Life support offline.", seen);
			Assert.False(model.HasEnded);

			press(buttons[8]);
			Assert.True(model.HasEnded);
			Assert.True(Game.RunUntil(() => announced == "Daisy, Daisy.", 120));
			Assert.True(Game.RunUntil(() => Game.Scene == "InsideImperialise", 600));
			Assert.Contains(StoryStates.CockpitMinigame, Level.Get<GameSession>().TheFile.TheStoryProgress.CompleteNodes);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void AButtonPressedAgainAddsNoMoreThreatAndTheNinthEndsTheFlightOnce()
		{
			start();
			var model = Level.Get<ICockpitSimModel>();
			int ends = 0;
			Level.Get<StartEndSequence>().AddListener(() => ends++);

			for (int round = 0; round < 3; round++)
			{
				foreach (Button button in buttons.Take(8))
				{
					press(button);
				}
			}
			Assert.Equal(7.5f, model.Threat);
			Assert.Equal(0, ends);

			press(buttons[8]);
			press(buttons[8]);
			Assert.Equal(1, ends);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void LeftAloneTheFlightEndsAMinuteAfterTheIntroWithNoMeltdownAndGoesBackToTheShip()
		{
			start();
			bool daisy = false;

			Assert.True(Game.RunUntil(() => { daisy |= Game.Scene == "CockpitSim" && announced == "Daisy, Daisy."; return Game.Scene == "InsideImperialise"; }, 66 * 60));
			Assert.False(daisy);
			Game.AssertNoExceptions();
		}
	}
}
