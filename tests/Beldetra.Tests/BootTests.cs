/*
 * Seeds PlayerPrefs with options at music volume 25 and a save of the outside level in the slot-3
 * key. It then boots Initialise and checks that the persister, the save manager and the session
 * controller all pick them up. A press of Space must then lead on to the Intro.
 */
using System;
using Beldetra.Loader;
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
		public void BootLoadsTheSavedOptionsAndSlotsAndGoesOnToTheIntroOnAPress()
		{
			Game.Reset();
			var saved = new OptionsSave();
			saved.AudioOptions.musicVolume = 25;
			PlayerPrefs.SetString("Beldetra Save Options", saved.SerializeToJson());
			// The key named for slot 3 is read back as GetSlot(2) below, while GetSlot(1) stays
			// empty.
			Saves.Put("Beldetra Save Slot 3", Saves.File(Levels.OutsideImperialise, new DateTime(2016, 5, 1), "Outside"));

			Game.Load("Initialise");
			var options = Game.Get<OptionsSavePersister>();
			var slots = Game.Get<GameSaveManager>();
			Assert.True(Game.RunUntil(() => options.TheOptionsSave != null && options.TheOptionsSave.AudioOptions.musicVolume == 25, 600));
			Assert.True(Game.RunUntil(() => slots.GetSlot(2).PersistedObj.SavedLevel == Levels.OutsideImperialise, 600));
			// Waiting for the first load proves booting goes on by itself once the saves are read.
			Assert.True(Game.RunUntil(() => Game.Get<ISceneLoader>().LoadInProgress(), 600));
			Assert.False(slots.GetSlot(1).PersistedObj.HasSave);
			Assert.True(Game.Get<GameSessionController>(UnityEngine.Object.FindObjectOfType<InitialiseBootstrap>()).HasValidSaveData());

			Game.Run(120);
			Game.Press(KeyCode.Space);
			Assert.True(Game.RunUntil(() => Game.Scene == "Intro", 300));
			Game.AssertNoExceptions();
		}
	}
}
