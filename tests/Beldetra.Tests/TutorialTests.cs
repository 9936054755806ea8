using Assets.Beldetra.IoC.Tutorials._View;
using Beldetra.Tutorial;
using Calratec.DialogueTrees;
using Calratec.InputManager.GUI;
using Player;
using UnityEngine;
using Xunit;
using static Beldetra.Tests.Dialogues;

namespace Beldetra.Tests
{
	/// <summary>
	/// Tutorials and hints (job 22): the level's tutorial model picks the hint for the player's
	/// stage and the tutorial text shows it.
	/// </summary>
	public class TutorialTests
	{
		static TutorialText hint(string touch)
		{
			return new TutorialText { Touch = Scenes.Text(touch) };
		}

		[Fact]
		public void TheFirstDialogueChoiceShowsItsHintUntilALineIsPicked()
		{
			DTOwner owner = null;
			InsideLevel.Play(scene =>
			{
				owner = Owner(scene);
				ChoiceNode choice = Node<ChoiceNode>(owner.behaviour, null);
				choice.Options.Add(Line("Yes"));
				choice.Options.Add(Line("No"));
				Object.FindObjectOfType<TutorialTextMono>().TutorialTexts.FirstDialogueChoice = hint("Tap a line to answer.");
			});
			var screen = new DialogueScreen();
			var hints = Object.FindObjectOfType<TutorialTextView>();
			var fader = hints.GetComponent<CanvasGroupFader>();
			Assert.Equal("", hints._reminderTextBox.text);

			owner.Play();
			Game.Run(2);
			Assert.Equal("Tap a line to answer.", hints._reminderTextBox.text);
			Assert.True(fader.Visible);

			screen.Click(0);
			Game.Run(2);
			Assert.False(fader.Visible);
			Game.AssertNoExceptions();
		}
	}
}
