using Beldetra.Options;
using Calratec;
using Calratec.Extensions;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	public class BootTests
	{
		[Fact]
		public void BootLoadsTheSavedOptionsAndGoesOnToTheIntroOnAPress()
		{
			Game.Reset();
			var saved = new OptionsSave();
			saved.AudioOptions.musicVolume = 25;
			PlayerPrefs.SetString("Beldetra Save Options", saved.SerializeToJson());
			PlayerPrefs.Save();

			Game.Load("Initialise");
			var options = Game.Get<OptionsSavePersister>();
			Assert.True(Game.RunUntil(() => options.TheOptionsSave != null && options.TheOptionsSave.AudioOptions.musicVolume == 25, 600));

			Assert.True(Game.RunUntil(() => Game.Get<ISceneLoader>().LoadInProgress(), 600));
			Game.Run(120);
			Game.Press(KeyCode.Space);
			Assert.True(Game.RunUntil(() => Game.Scene == "Intro", 300));
			Game.AssertNoExceptions();
		}
	}
}
