/*
 * Plays Aled's dialogue from the pilot's seat after a new game, waiting on the subtitle text and
 * the choice lines, and checks that skipping a line takes two clicks.
 */
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu._View;
using Calratec.Dialog;
using UnityEngine;
using Xunit;
using static Beldetra.Tests.InsideLevel;

namespace Beldetra.Tests
{
	/// <summary>
	/// Dialogue trees: Aled's, talked to from the pilot's seat, and how a line is
	/// skipped.
	/// </summary>
	public class DialogueTests
	{
		[Fact]
		public void AledSaysHisLinesThenFollowsTheOtherChoiceThanTheIntros()
		{
			NewGame();
			Wheel(Aled, Talk);
			Assert.True(Game.RunUntil(() => Subtitle == "Morning, English.", 60));
			Assert.True(Game.RunUntil(() => Subtitle == "Morning, Aled.", 200));
			Assert.True(Game.RunUntil(() => ChoiceShown(1), 200));
			Assert.Equal(new[] { "Where are we?", "Fancy a cup of tea?" }, new[] { Choice(0), Choice(1) });

			// This picks the lower of the two choice lines shown; the upper sits at y 300.
			ClickAt(960f, 200f);
			Assert.True(Game.RunUntil(() => Subtitle == "Fancy a cup of tea?", 30));
			Assert.True(Game.RunUntil(() => Subtitle == "Go on then. Find my mug.", 200));
			Assert.True(Game.RunUntil(() => !Level.Get<IDialogueModel>().IsPlaying, 200));
			Game.AssertNoExceptions();
		}

		[Fact]
		public void AClickShowsTheSkipPromptAndASecondSkipsTheLineToTheNext()
		{
			NewGame();
			Wheel(Aled, Talk);
			Assert.True(Game.RunUntil(() => Subtitle == "Morning, English.", 60));
			var prompt = Object.FindObjectOfType<SkipAndCancelMenuView>();

			// The first click only brings up the skip prompt, and the line keeps showing.
			Game.Click();
			Game.Run(2);
			Assert.True(prompt.SkipMenuVisible);
			Assert.Equal("Morning, English.", Subtitle);
			// A second click with the prompt up skips to the next line within a few frames.
			Game.Click();
			Assert.True(Game.RunUntil(() => Subtitle == "Morning, Aled.", 5));
			Game.AssertNoExceptions();
		}
	}
}
