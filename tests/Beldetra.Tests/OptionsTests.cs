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
using UnityEngine.Audio;
using UnityEngine.UI;
using strange.extensions.context.impl;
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

		[Fact]
		public void AppliedGraphicsOptionsReachTheScreenAndQualitySettingsAndAreSaved()
		{
			GameObject graphics = Menus.Panel(Menus.Title(), "Graphics");
			var resolution = Menus.Item<GraphicsResolution>(graphics, "Resolution");
			var fullscreen = Menus.Item<GraphicsFullscreen>(graphics, "Fullscreen");
			var antialiasing = Menus.Item<GraphicsAntialiasing>(graphics, "Antialiasing");
			var quality = Menus.Item<GraphicsQuality>(graphics, "Quality");
			quality.ControlledOptions.Add(antialiasing);
			var fps = Menus.Item<GraphicsTargetFPS>(graphics, "TargetFPS");
			var apply = Menus.Item<GfxApplyChanges>(graphics, "Apply");
			apply.ApplyTo = graphics;
			Menus.Open(graphics);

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
			GameObject options = Menus.Panel(Menus.Title(), "Options");
			var cinema = Menus.Item<CinemaView>(options, "Cinema");
			cinema.master = new AudioMixer();
			cinema.Normal = new AudioMixerSnapshot();
			var tester = cinema.dialogueVolumeTester = cinema.gameObject.AddComponent<DialogueTester>();
			var speaker = tester.AudioSource = cinema.gameObject.AddComponent<AudioSource>();
			tester.TestClips.Add(AudioClip.Create("TestLine", 44100, 1, 44100, false));
			var main = Menus.Item<SubMenu>(options, "Main");
			var audio = Menus.Item<SubMenu>(options, "Audio");
			audio.back = main;
			audio.SaveOptionsOnExit = true;
			var master = Menus.Item<MasterVolume>(audio.gameObject, "Master");
			var music = Menus.Item<MusicVolume>(audio.gameObject, "Music");
			var sfx = Menus.Item<SFXVolume>(audio.gameObject, "SFX");
			var dialogue = Menus.Item<DialogueVolume>(audio.gameObject, "Dialogue");
			var back = Menus.Item<GoBackButton>(audio.gameObject, "Back");
			Menus.Open(options);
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
			GameObject options = Menus.Panel(Menus.Title(), "Options");
			var label = Menus.Item<MenuText>(options, "NewGameLabel");
			label.gameObject.AddComponent<Text>();
			label.MenuTextSO = Menus.Text("New game");
			label.MenuTextSO.Text.Add(Language.German, "Neues Spiel");
			var main = Menus.Item<SubMenu>(options, "Main");
			var language = Menus.Item<SubMenu>(options, "Language");
			language.back = main;
			language.SaveOptionsOnExit = true;
			var text = Menus.Item<LanguageText>(language.gameObject, "Text");
			var voice = Menus.Item<LanguageVoice>(language.gameObject, "Voice");
			var subtitles = Menus.Item<LanguageSubtitles>(language.gameObject, "Subtitles");
			var back = Menus.Item<GoBackButton>(language.gameObject, "Back");
			Menus.Open(options);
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
			GameObject title = Menus.Title();
			GameObject options = Menus.Panel(title, "Options");
			var layout = Menus.Item<ControlLayout>(options, "ControlLayout");
			layout.MappingSaveFile = new ControlLayoutPersistance();
			layout.MappingSaveFile.KeyboardMap.Add(new KeyboardInputMapping { gameInput = (int)ButtonName.SELECT, keyboardButton = KeyCode.F });
			var device = Menus.Item<InputSetup>(options, "Device");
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
			GameObject graphics = Menus.Panel(Menus.Title(), "Graphics");
			var shadows = Menus.Item<GraphicsShaodwQuality>(graphics, "Shadows");
			var fps = Menus.Item<GraphicsTargetFPS>(graphics, "TargetFPS");
			var fullscreen = Menus.Item<GraphicsFullscreen>(graphics, "Fullscreen");
			var apply = Menus.Item<GfxApplyChanges>(graphics, "Apply");
			var revert = Menus.Item<RevertChanges>(graphics, "Revert");
			apply.ApplyTo = revert.ApplyTo = graphics;
			Menus.Open(graphics);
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
			GameObject graphics = Menus.Panel(Menus.Title(), "Graphics");
			var shadows = Menus.Item<GraphicsShaodwQuality>(graphics, "Shadows");
			var fps = Menus.Item<GraphicsTargetFPS>(graphics, "TargetFPS");
			var apply = Menus.Item<GfxApplyChanges>(graphics, "Apply");
			apply.ApplyTo = graphics;
			Menus.Open(graphics);
			Menus.Click(shadows);
			Menus.Click(fps);
			Menus.Click(apply);
			string applied = PlayerPrefs.GetString(OptionsKey);
			var firstTitle = graphics.transform.parent.gameObject;
			Game.Get<Calratec.ISceneLoader>().Load(Beldetra.Loader.Levels.TitleScreen);
			Assert.True(Game.RunUntil(() => firstTitle == null && Game.Scene == "TitleScreen", 900));

			graphics = Menus.Panel(Object.FindObjectOfType<TitleScreenBootstrap>().gameObject, "Graphics");
			shadows = Menus.Item<GraphicsShaodwQuality>(graphics, "Shadows");
			fps = Menus.Item<GraphicsTargetFPS>(graphics, "TargetFPS");
			apply = Menus.Item<GfxApplyChanges>(graphics, "Apply");
			apply.ApplyTo = graphics;
			Menus.Open(graphics);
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
