using System.Collections.Generic;
using System.Linq;
using Assets.Beldetra.IoC.Cinema._View;
using Beldetra.Options;
using Calratec.Dialog;
using Calratec.Extensions;
using Calratec.InputManager;
using Calratec.InputManager._View;
using Calratec.InputManager.Model;
using Calratec.Menu;
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.context.impl;
using Player;
using Xunit;
using Assets.Beldetra.IoC.Context;
using Object = UnityEngine.Object;

namespace Beldetra.Tests
{
	/// <summary>
	/// The options menus (jobs 9 to 11) as the title screen holds them, and the rules of applying,
	/// reverting and comparing options.
	/// </summary>
	public class OptionsTests
	{
		const string OptionsKey = "Beldetra Save Options";

		static OptionsSave Saved()
		{
			return PlayerPrefs.GetString(OptionsKey).DeserializeJsonToObject<OptionsSave>();
		}

		/// <summary>
		/// One of the title's options menus (Main, Graphics, Audio or Language).
		/// </summary>
		static SubMenu menu(string name)
		{
			return Object.FindObjectOfType<global::Options>()._optionMenu.transform.parent.Find(name).GetComponent<SubMenu>();
		}

		static T item<T>(SubMenu menu) where T : Component
		{
			return menu.GetComponentInChildren<T>();
		}

		[Fact]
		public void AppliedGraphicsOptionsReachTheScreenAndQualitySettingsAndAreSaved()
		{
			Menus.Title();
			SubMenu graphics = menu("Graphics");
			var resolution = item<GraphicsResolution>(graphics);
			var fullscreen = item<GraphicsFullscreen>(graphics);
			var antialiasing = item<GraphicsAntialiasing>(graphics);
			var quality = item<GraphicsQuality>(graphics);
			var fps = item<GraphicsTargetFPS>(graphics);
			var apply = item<GfxApplyChanges>(graphics);

			Menus.Click(resolution);
			Menus.Click(fullscreen);
			Menus.RightClick(quality);
			Menus.RightClick(quality);
			Menus.Click(fps);
			Menus.Click(apply);

			Assert.Equal(new[] { 1280, 720 }, new[] { Screen.width, Screen.height });
			Assert.Equal(150f, QualitySettings.shadowDistance);
			Assert.Equal(0, QualitySettings.masterTextureLimit);
			Assert.Equal(0, QualitySettings.vSyncCount);
			Assert.Equal(60, Application.targetFrameRate);
			Assert.False(antialiasing.interactable);
			GraphicsOptions saved = Saved().GraphicsOptions;
			Assert.Equal(new Beldetra.Options.Resolution(1280, 720), saved.Resolution);
			Assert.Equal(Toggle.Off, saved.FullScreen);
			Assert.Equal(Quality.High, saved.QualitySetting);
			Assert.Equal(Toggle.On, saved.CustomQualitySettings.Antialiasing);
			Assert.Equal(TargetFPS.T60, saved.FPS);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void VolumesSetInTheAudioMenuReachTheMixerAndAreSavedOnLeavingIt()
		{
			Menus.Title();
			var cinema = Object.FindObjectOfType<CinemaView>();
			var tester = cinema.dialogueVolumeTester;
			var speaker = tester.AudioSource;
			tester.TestClips.Add(AudioClip.Create("TestLine", 44100, 1, 44100, false));
			SubMenu main = menu("Main"), audio = menu("Audio");
			var master = item<MasterVolume>(audio);
			var music = item<MusicVolume>(audio);
			var sfx = item<SFXVolume>(audio);
			var dialogue = item<DialogueVolume>(audio);
			var back = item<GoBackButton>(audio);
			audio.Visible = true;

			Menus.RightClick(master);
			Menus.Click(music);
			Menus.RightClick(sfx);
			Menus.Click(dialogue);
			Game.Run(1);
			Menus.Click(back);

			// The sliders step by 100/11; the mixer takes 25 ln(v / 72.73) dB: 63.6 is -3.3 dB, 81.8 is +2.9 dB.
			var expected = new Dictionary<string, double> { { "masterVol", -3.34 }, { "musicVol", 2.94 }, { "sfxVol", -3.34 }, { "dialogueVol", 2.94 } };
			foreach (KeyValuePair<string, double> group in expected)
			{
				float level;
				Assert.True(cinema.master.GetFloat(group.Key, out level), group.Key);
				Assert.Equal(group.Value, level, 1);
			}
			Assert.Single(EngineHost.OneShotsPlayedBy(speaker));
			Assert.True(main.Visible);
			AudioOptions saved = Saved().AudioOptions;
			Assert.Equal(new[] { 63.64, 81.82, 63.64, 81.82 }, new[] { saved.masterVolume, saved.musicVolume, saved.sfxVolume, saved.dialogueVolume }.Select(v => System.Math.Round(v, 2)));
			Game.AssertNoExceptions();
		}

		[Fact]
		public void ChosenLanguageRelabelsTheMenusAndIsSavedWithVoiceAndSubtitlesOnLeaving()
		{
			Menus.Title();
			var label = Object.FindObjectOfType<NewGame>().GetComponentInChildren<MenuText>();
			label.MenuTextSO.Text.Add(Language.German, "Neues Spiel");
			SubMenu language = menu("Language");
			var text = item<LanguageText>(language);
			var voice = item<LanguageVoice>(language);
			var subtitles = item<LanguageSubtitles>(language);
			var back = item<GoBackButton>(language);
			language.Visible = true;

			Menus.Click(text);
			Menus.Click(voice);
			Menus.Click(subtitles);
			Menus.Click(back);

			Assert.Equal("Neues Spiel", label.GetComponent<Text>().text);
			Assert.Equal(new[] { false, true }, new[] { text.EnglishFlag.activeSelf, text.GermanFlag.activeSelf });
			Assert.Equal("American", voice.Text.GetComponent<Text>().text);
			LanguageOptions saved = Saved().LanguageOptions;
			Assert.Equal(LanguageOptions.Text.German, saved.text);
			Assert.Equal(LanguageOptions.Voice.American, saved.voice);
			Assert.Equal(LanguageOptions.Subtitles.On, saved.subtitles);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void TheScenesControlLayoutDrivesTheKeysAndTheChosenDeviceShowsItsLayout()
		{
			Game.Reset();
			Level.With("TitleScreen", scene =>
			{
				var layout = Object.FindObjectOfType<ControlLayout>();
				layout.MappingSaveFile = new ControlLayoutPersistance();
				layout.MappingSaveFile.KeyboardMap.Add(new KeyboardInputMapping { gameInput = (int)ButtonName.SELECT, keyboardButton = KeyCode.F });
			});
			GameObject title = Menus.Title(false);
			// The device item saves the inputs as soon as it starts, so the scene doesn't hold it.
			GameObject options = Menus.Panel(title, "Controls");
			var device = Scenes.MenuItem<InputSetup>(options, "Device");
			Menus.Open(options);
			int selects = 0;
			Game.Get<MenuSignals>(title.GetComponent<ContextView>()).Select.OnDown.AddListener(() => selects++);

			Game.Press(KeyCode.Space);
			Assert.Equal(0, selects);
			Game.Press(KeyCode.F);
			Assert.Equal(1, selects);
			Cursor.visible = false;
			Menus.Click(device);

			Assert.Equal(new[] { true, false }, new[] { device.ControllerLayout.Visible, device.MouseLayout.Visible });
			Assert.True(Cursor.visible);
			InputSave inputs = PlayerPrefs.GetString("Beldetra Save Inputs").DeserializeJsonToObject<InputSave>();
			Assert.Equal(InputType.TouchDevice, inputs.TheInputType);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void GraphicsChangesWaitForApplyAndRevertBringsBackTheSavedOnes()
		{
			Menus.Title();
			SubMenu graphics = menu("Graphics");
			var shadows = item<GraphicsShaodwQuality>(graphics);
			var fps = item<GraphicsTargetFPS>(graphics);
			var fullscreen = item<GraphicsFullscreen>(graphics);
			var apply = item<GfxApplyChanges>(graphics);
			var revert = item<RevertChanges>(graphics);
			// Shadows of their own stand only with the custom quality; a preset brings its own.
			Menus.RightClick(item<GraphicsQuality>(graphics));
			Menus.Click(shadows);
			Menus.Click(fps);
			Menus.Click(apply);
			string applied = PlayerPrefs.GetString(OptionsKey);

			Menus.Click(shadows);
			Menus.Click(fps);
			Menus.Click(fullscreen);
			Game.Run(1);

			Assert.Equal(50f, QualitySettings.shadowDistance);
			Assert.Equal(60, Application.targetFrameRate);
			Assert.Equal(applied, PlayerPrefs.GetString(OptionsKey));

			Menus.Click(revert);
			Menus.Click(apply);

			Assert.Equal(50f, QualitySettings.shadowDistance);
			Assert.Equal(60, Application.targetFrameRate);
			Assert.Equal(applied, PlayerPrefs.GetString(OptionsKey));
			Assert.Equal(Quality.Medium, shadows.Quality);
			Assert.Equal("SixtyFPS", fps.SelectedOption.text);
			Assert.Equal(Toggle.On, fullscreen.Toggle);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void AppliedGraphicsStayWhenTheNextScenesMenuIsBuilt()
		{
			Menus.Title();
			SubMenu graphics = menu("Graphics");
			var shadows = item<GraphicsShaodwQuality>(graphics);
			var fps = item<GraphicsTargetFPS>(graphics);
			var apply = item<GfxApplyChanges>(graphics);
			Menus.RightClick(item<GraphicsQuality>(graphics));
			Menus.Click(shadows);
			Menus.Click(fps);
			Menus.Click(apply);
			string applied = PlayerPrefs.GetString(OptionsKey);
			var firstTitle = Object.FindObjectOfType<TitleScreenBootstrap>().gameObject;
			Game.Get<Calratec.ISceneLoader>().Load(Beldetra.Loader.Levels.TitleScreen);
			Assert.True(Game.RunUntil(() => firstTitle == null && Game.Scene == "TitleScreen", 900));

			graphics = menu("Graphics");
			shadows = item<GraphicsShaodwQuality>(graphics);
			fps = item<GraphicsTargetFPS>(graphics);
			apply = item<GfxApplyChanges>(graphics);
			Menus.Click(apply);

			Assert.Equal(Quality.Medium, shadows.Quality);
			Assert.Equal("SixtyFPS", fps.SelectedOption.text);
			Assert.Equal(applied, PlayerPrefs.GetString(OptionsKey));
			Assert.Equal(60, Application.targetFrameRate);
			Game.AssertNoExceptions();
		}

		[Theory]
		[InlineData("console", true)]
		[InlineData("mobile", true)]
		[InlineData("resolution named otherwise", true)]
		[InlineData("resolution missing", true)]
		[InlineData("json round trip", true)]
		[InlineData("volume", false)]
		[InlineData("shadows", false)]
		[InlineData("subtitles", false)]
		public void OptionsCompareByAudioGraphicsAndLanguageOnly(string change, bool equal)
		{
			Game.Reset();
			var options = new OptionsSave();
			options.GraphicsOptions.Resolution = new Beldetra.Options.Resolution(Screen.width, Screen.height);
			var other = new OptionsSave();
			other.GraphicsOptions = options.GraphicsOptions.Copy();
			switch (change)
			{
				case "console": other.ConsoleOptions.HorizontalScale = 90; break;
				case "mobile": other.MobileOptions.RetinaResolution = Toggle.On; break;
				case "resolution named otherwise": other.GraphicsOptions.Resolution.Description = "Full HD"; break;
				case "resolution missing": other.GraphicsOptions.Resolution = null; break;
				case "json round trip": options.AudioOptions.sfxVolume = 12.5f; other = options.SerializeToJson().DeserializeJsonToObject<OptionsSave>(); break;
				case "volume": other.AudioOptions.musicVolume = 79; break;
				case "shadows": other.GraphicsOptions.CustomQualitySettings.ShadowResolution = Quality.High; break;
				case "subtitles": other.LanguageOptions.subtitles = LanguageOptions.Subtitles.On; break;
			}

			Assert.Equal(equal, options.Equals(other));
		}
	}
}
