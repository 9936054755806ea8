/*
 * Checks the rules beneath the save menus: persisters writing and reloading PlayerPrefs keys
 * across a restart, GameSaveManager choosing the latest file, and GameSaveStateHandler snapping
 * the session on wheel state changes. change() builds the state changes the handler receives.
 * TitleScreenView finds the title screen's context view, from which the handler is resolved.
 */
using System;
using System.Linq;
using Beldetra.InteractionWheel;
using Beldetra.Loader;
using Beldetra.Options;
using Beldetra.Persisters;
using Beldetra.Story;
using Calratec.Dialog;
using Calratec.Extensions;
using Calratec.InputManager.Model;
using Beldetra.Refactored;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;
using ItemState = Beldetra.InteractiveItem.StandardItem.StandardItem.ItemState;
using Wheel = Beldetra.InteractionWheel.WheelGameMachine.WheelState;

namespace Beldetra.Tests
{
	public class SaveRulesTests
	{
		[Fact]
		public void AFileTheOptionsAndTheInputsComeBackFromTheirPersistersAfterARestart()
		{
			Game.Start("Initialise");
			// The file is filled in many parts of the save, covering metadata, item, level, story
			// and achievement fields. Its JSON is taken before saving so the reloaded file can be
			// compared as a whole.
			FileSave file = Saves.File(Levels.RoverMiniGame, new DateTime(2016, 5, 1, 13, 45, 10), "Rover");
			file.TheSaveMetadata.StoryTitle.Add(Language.German, "Rover DE");
			file.TheSaveMetadata.CompletionPercent = 42.5f;
			file.TheSaveMetadata.Screenshot.PictureBytes = new byte[] { 1, 2, 3 };
			file.ShouldSetPlayerPositionFromSave = false;
			file.GetItemSave("Screwdriver").State = ItemState.InventoryItem;
			file.GetItemSave("Screwdriver").SpecialState = 2;
			file.GetLevel(Levels.OutsideImperialise).Player.PlayerLevelState = 3;
			file.GetLevel(Levels.OutsideImperialise).Player.TheTransform.PositionX = 1.5f;
			file.TheStoryProgress.CompleteNodes.Add(StoryStates.GetTea);
			file.TheStoryProgress.ActiveNodes.Add(StoryStates.HandCup);
			file.AchievementProgress.RocksExamined.AddId(7);
			var options = new OptionsSave();
			options.AudioOptions.musicVolume = 10;
			options.GraphicsOptions.Resolution = new Beldetra.Options.Resolution("Full HD", 1920, 1080);
			options.GraphicsOptions.CustomQualitySettings = GraphicsOptions.GraphicsQualitySettings.High;
			options.LanguageOptions.text = LanguageOptions.Text.German;
			options.LanguageOptions.voice = LanguageOptions.Voice.American;
			string json = file.SerializeToJson();

			// The file, the options and the inputs are each handed to their persister and saved
			// before the restart; every check after it reads through Load.
			Game.Get<Slot3Persister>().PersistedObj = file;
			Game.Get<Slot3Persister>().SaveTheObj();
			Game.Get<OptionsSavePersister>().TheOptionsSave = options;
			Game.Get<OptionsSavePersister>().SaveTheObj();
			Game.Get<InputSavePersister>().TheInputSave = new InputSave { TheInputType = InputType.KeyboardAndMouse };
			Game.Get<InputSavePersister>().SaveTheObj();
			Game.Restart("Initialise");

			FileSave loaded = Game.Get<Slot3Persister>().Load();
			// Equal JSON covers every serialised field, and the asserts below single out some
			// values read back through the file's accessors.
			Assert.Equal(json, loaded.SerializeToJson());
			Assert.Equal(Levels.RoverMiniGame, loaded.GetSavedLevel());
			Assert.Equal(new DateTime(2016, 5, 1, 13, 45, 10), loaded.TheSaveMetadata.Date);
			Assert.Equal("Rover DE", loaded.TheSaveMetadata.StoryTitle.GetDisplayText(Language.German));
			Assert.Equal(new byte[] { 1, 2, 3 }, loaded.Picture.PictureBytes);
			Assert.Equal(ItemState.InventoryItem, loaded.GetItemSave("Screwdriver").State);
			Assert.Equal(1.5f, loaded.GetLevel(Levels.OutsideImperialise).Player.TheTransform.PositionX);
			Assert.Equal(new[] { StoryStates.HandCup }, loaded.TheStoryProgress.ActiveNodes);
			OptionsSave loadedOptions = Game.Get<OptionsSavePersister>().Load();
			// The options are compared with Equals, and the resolution description is checked on
			// its own.
			Assert.True(options.Equals(loadedOptions));
			Assert.Equal("Full HD", loadedOptions.GraphicsOptions.Resolution.Description);
			Assert.Equal(InputType.KeyboardAndMouse, Game.Get<InputSavePersister>().Load().TheInputType);
		}

		[Theory]
		[InlineData(typeof(OptionsSavePersister), "Beldetra Save Options")]
		[InlineData(typeof(InputSavePersister), "Beldetra Save Inputs")]
		[InlineData(typeof(Slot1Persister), "Beldetra Save Slot 1")]
		[InlineData(typeof(Slot4Persister), "Beldetra Save Slot 4")]
		[InlineData(typeof(AutoSavePersister), "Beldetra Save AutoSave")]
		public void EachPersisterWritesUnderItsOwnPlayerPrefsKey(Type persister, string key)
		{
			Game.Start("Initialise");
			// The persister is resolved by type from the context's injection binder, and
			// SaveTheObj is called through reflection because the theory only has the Type.
			var context = (CrossContext)UnityEngine.Object.FindObjectOfType<ContextView>().context;
			object instance = context.injectionBinder.GetInstance(persister);
			persister.GetMethod("SaveTheObj").Invoke(instance, null);
			string[] keys = { "Options", "Inputs", "Slot 1", "Slot 2", "Slot 3", "Slot 4", "AutoSave" };
			// Exactly one of the seven known keys exists afterwards, so the persister writes its
			// own key and no other.
			Assert.Equal(new[] { key }, keys.Select(k => "Beldetra Save " + k).Where(PlayerPrefs.HasKey));
		}

		/// <summary>
		/// A day above zero gives that file a date on that day of a fixed month, 0 keeps the
		/// default date, and -1 means no autosave. The result is a 1-based slot, with 0 for the
		/// autosave. For example, with slots on days 0, 3, 5, 0, an autosave on day 4 or 5 loses to
		/// slot 3, while day 6 wins; with days 2, 0, 2, 0 the tie goes to slot 1.
		/// </summary>
		[Theory]
		[InlineData(new[] { 0, 3, 5, 0 }, 4, 3)]
		[InlineData(new[] { 0, 3, 5, 0 }, 6, 0)]
		[InlineData(new[] { 0, 3, 5, 0 }, 5, 3)]
		[InlineData(new[] { 2, 0, 2, 0 }, -1, 1)]
		[InlineData(new[] { 0, 0, 0, 0 }, 0, 1)]
		public void TheLatestFileIsTheNewestSlotUnlessTheAutosaveIsStrictlyNewer(int[] slotDays, int autosaveDay, int expectedSlot)
		{
			// The manager is built by hand with four fresh persisters, and OnConstruct is called
			// before any slot is read.
			var manager = new GameSaveManager { Slot1 = new Slot1Persister(), Slot2 = new Slot2Persister(), Slot3 = new Slot3Persister(), Slot4 = new Slot4Persister() };
			manager.OnConstruct();
			Func<int, FileSave> file = day => { FileSave f = FileSave.CreateDefault(); if (day > 0) f.TheSaveMetadata.Date = new DateTime(2016, 5, day); return f; };
			for (int i = 0; i < 4; i++)
			{
				manager.GetSlot(i).PersistedObj = file(slotDays[i]);
			}
			FileSave autosave = autosaveDay < 0 ? null : file(autosaveDay);

			FileSave latest = manager.GetLastUsedFile(autosave);
			Assert.Same(expectedSlot == 0 ? autosave : manager.GetSlot(expectedSlot - 1).PersistedObj, latest);
			// The result is valid only if some file got a date; with every day at 0, slot 1's
			// default file is returned and is not valid.
			Assert.Equal(slotDays.Any(d => d > 0) || autosaveDay > 0, latest.IsValid());
		}

		/// <summary>
		/// Each row gives whether a snap is held, the flags before, the flags after, and whether a
		/// snap is held afterwards. From Show, opening the wheel or turning busy snaps, but both at
		/// once does not. With a snap held, going back to Show or to NoItem releases it, while
		/// going from open to Player keeps it.
		/// </summary>
		[Theory]
		[InlineData(false, Wheel.Show, Wheel.InteractionWheelOpen, true)]
		[InlineData(false, Wheel.Show, Wheel.Player, true)]
		[InlineData(false, Wheel.Show, Wheel.InteractionWheelOpen | Wheel.Player, false)]
		[InlineData(false, Wheel.Dialogue, Wheel.Dialogue | Wheel.InteractionWheelOpen, false)]
		[InlineData(true, Wheel.InteractionWheelOpen, Wheel.Show, false)]
		[InlineData(true, Wheel.Player, Wheel.NoItem, false)]
		[InlineData(true, Wheel.InteractionWheelOpen, Wheel.Player, true)]
		public void TheSessionIsSnappedWhenTheChainLeavesTheRestingPlayerAndReturnedWhenItComesBack(bool snapped, Wheel before, Wheel after, bool snappedAfter)
		{
			Game.Start("TitleScreen");
			// The handler is resolved from the title screen's context view.
			var handler = Game.Get<GameSaveStateHandler>(TitleScreenView);
			var snap = Game.Get<SnapSaveManager>();
			if (snapped)
			{
				// Rows that start snapped take a snap before the change.
				snap.SnapSession(true);
			}

			handler.OnStateChange(change(before, after));
			Assert.Equal(snappedAfter, snap.IsInSnappedSession());
		}

		[Fact]
		public void ALockedSnapWaitsForItsReleaseAndThenTakesTheLatestChange()
		{
			Game.Start("TitleScreen");
			var handler = Game.Get<GameSaveStateHandler>(TitleScreenView);
			var snap = Game.Get<SnapSaveManager>();
			// While locked, the first change does not snap, and the release then applies it.
			// Locked again, three changes end in open to Show: the snap stays until the release,
			// which applies only that last change and unsnaps.
			handler.LockSnap();

			handler.OnStateChange(change(Wheel.Show, Wheel.InteractionWheelOpen));
			Assert.False(snap.IsInSnappedSession());
			handler.ReleaseAndResolveSnap();
			Assert.True(snap.IsInSnappedSession());

			handler.LockSnap();
			handler.OnStateChange(change(Wheel.InteractionWheelOpen, Wheel.Show));
			handler.OnStateChange(change(Wheel.Show, Wheel.InteractionWheelOpen));
			handler.OnStateChange(change(Wheel.InteractionWheelOpen, Wheel.Show));
			Assert.True(snap.IsInSnappedSession());
			handler.ReleaseAndResolveSnap();
			Assert.False(snap.IsInSnappedSession());
		}

		/// <summary>
		/// A change as the wheel machine reports it: the player is busy when the Player flag is set.
		/// </summary>
		static WheelStateChangeData change(Wheel before, Wheel after)
		{
			Func<Wheel, WheelStateObject> state = flags =>
			{
				// The flags convert straight into a WheelStateObject, and the player state is then
				// set from the Player flag: AutoMove when it is set, else Normal.
				WheelStateObject theState = flags;
				theState.ThePlayerState = flags.HasFlag(Wheel.Player) ? PlayerState.AutoMove : PlayerState.Normal;
				return theState;
			};
			return new WheelStateChangeData(state(before), state(after));
		}

		static ContextView TitleScreenView
		{
			// TitleScreenBootstrap is returned as a ContextView.
			get { return UnityEngine.Object.FindObjectOfType<global::Assets.Beldetra.IoC.Context.TitleScreenBootstrap>(); }
		}
	}
}
