/*
 * Skips the intro with two clicks and checks that the title screen loads before the camera
 * animation is half done.
 */
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu._View;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	public class IntroTests
	{
		[Fact]
		public void AClickShowsTheSkipPromptAndASecondSkipsTheIntroToTheTitleScreenBeforeTheCameraMoveEnds()
		{
			Game.Start("Intro");
			var camera = Object.FindObjectOfType<IntroSkip>().GetComponent<Animator>();
			var prompt = Object.FindObjectOfType<SkipAndCancelMenuView>();
			var loader = Game.Get<Calratec.ISceneLoader>();
			// For the first ten frames the skip prompt stays invisible, with its alpha at 0.
			for (int frame = 0; frame < 10; frame++)
			{
				Game.Run(1);
				Assert.Equal(0f, prompt.SkipMenu.GetComponent<CanvasGroup>().alpha);
			}

			Game.Click();
			Game.Run(5);
			Assert.True(prompt.SkipMenuVisible);
			Assert.False(loader.LoadInProgress());
			Game.Click();
			// The load starts within three frames of the second click.
			Assert.True(Game.RunUntil(() => loader.LoadInProgress(), 3));
			Assert.True(camera.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.5f);
			Assert.True(Game.RunUntil(() => Game.Scene == "TitleScreen", 300));
			Game.AssertNoExceptions();
		}
	}
}
