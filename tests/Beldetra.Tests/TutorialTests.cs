using Assets.Beldetra.IoC.Tutorials._View;
using Beldetra.Tutorial;
using Calratec.DialogueTrees;
using Calratec.InputManager.GUI;
using UnityEngine;
using UnityEngine.UI;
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
			return new TutorialText { Touch = Menus.Text(touch) };
		}

		[Fact]
		public void TheFirstDialogueChoiceShowsItsHintUntilALineIsPicked()
		{
			DialogueScreen screen = null;
			DTOwner owner = null;
			TutorialTextView hints = null;
			InsideLevel.Play(scene =>
			{
				screen = new DialogueScreen(scene);
				owner = Owner(scene);
				ChoiceNode choice = Node<ChoiceNode>(owner.behaviour, null);
				choice.Options.Add(Line("Yes"));
				choice.Options.Add(Line("No"));

				Level.Add<TutorialTextMono>("TutorialTexts", scene, texts => texts.TutorialTexts = new AllTutorialTexts { FirstDialogueChoice = hint("Tap a line to answer.") });
				GameObject text = Level.Add("TutorialText", scene, typeof(CanvasGroup));
				text.AddComponent<CanvasGroupFader>();
				hints = text.AddComponent<TutorialTextView>();
				hints._reminderTextBox = Level.Add<Text>("Text", text, typeof(RectTransform));
			});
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
