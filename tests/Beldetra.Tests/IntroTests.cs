using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	public class IntroTests
	{
		[Fact]
		public void AClickSkipsTheIntroToTheTitleScreenBeforeTheCameraMoveEnds()
		{
			Game.Start("Intro");
			var camera = Object.FindObjectOfType<IntroSkip>().GetComponent<Animator>();
			Game.Run(10);
			Assert.False(Game.Get<Calratec.ISceneLoader>().LoadInProgress());

			Game.Click();
			Game.Run(5);
			Assert.False(Game.Get<Calratec.ISceneLoader>().LoadInProgress());
			Game.Click();
			Assert.True(Game.RunUntil(() => Game.Get<Calratec.ISceneLoader>().LoadInProgress(), 3));
			Assert.True(camera.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.5f);
			Assert.True(Game.RunUntil(() => Game.Scene == "TitleScreen", 300));
			Game.AssertNoExceptions();
		}
	}
}
