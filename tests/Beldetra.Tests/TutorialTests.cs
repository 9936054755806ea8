using Assets.Beldetra.IoC.Tutorials._View;
using Calratec.InputManager.GUI;
using UnityEngine;
using Xunit;
using static Beldetra.Tests.InsideLevel;

namespace Beldetra.Tests
{
	/// <summary>
	/// Tutorials and hints: the ship's tutorial model picks the hint for the player's
	/// stage and the tutorial text shows it (each text says its name).
	/// </summary>
	public class TutorialTests
	{
		[Fact]
		public void TheIntrosChoiceShowsItsHintUntilALineIsPickedThenTheSeatsHintUntilThePlayerGetsUp()
		{
			Game.Start("InsideImperialise");
			var hint = Object.FindObjectOfType<TutorialTextView>();
			var fader = hint.GetComponent<CanvasGroupFader>();
			Assert.True(Game.RunUntil(() => ChoiceShown(0), 4000));
			Assert.Equal("FirstDialogueChoice", hint._reminderTextBox.text);
			Assert.True(fader.Visible);

			ClickAt(960f, 300f);
			Assert.True(Game.RunUntil(() => !fader.Visible, 60));
			Assert.True(Game.RunUntil(() => fader.Visible && hint._reminderTextBox.text == "TextBeforeExitingChair", 600));
			LeaveSeat();
			Assert.True(Game.RunUntil(() => hint._reminderTextBox.text == "TextBeforeOpeningWheel", 120));
			Game.AssertNoExceptions();
		}
	}
}
