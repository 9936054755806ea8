/*
 * Drives the title screen's options menus with pointer clicks at fixed screen positions, then
 * checks what reached the engine (screen size, quality settings, frame rate, mixer levels, camera
 * effects) and what was written as JSON under the options key in PlayerPrefs. Every test starts
 * from Game.Reset, directly or through Game.Start, so each gets an empty PlayerPrefs folder of its
 * own. Saved values are read back through Saved, which parses that one stored string. The theory
 * at the end loads no scene: it builds two OptionsSave values in code and checks which differences
 * Equals counts.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Beldetra.IoC.Cinema._View;
using Beldetra.Options;
using Calratec.Extensions;
using Calratec.InputManager;
using Calratec.InputManager.GUI;
using Calratec.InputManager.Model;
using UnityEngine;
using UnityEngine.UI;
using Player;
using Xunit;
using Object = UnityEngine.Object;

namespace Beldetra.Tests
{
	/// <summary>
	/// The options menus as the title screen holds them, clicked where they show,
	/// and the rules of applying, reverting and comparing options.
	/// </summary>
	public class OptionsTests
	{
		/// <summary>
		/// Key under which the options are stored as JSON; tests read it through Saved and compare
		/// its raw string before and after clicks to show that nothing new was written.
		/// </summary>
		const string OptionsKey = "Beldetra Save Options";
		/// <summary>
		/// X of the column clicked once per row in the first test, at six rows from 900 down to 450
		/// in steps of 90, the same row heights the 1500 column uses.
		/// </summary>
		const float Left = 1000f;

		/// <summary>
		/// Parses the JSON last written under OptionsKey, so it reflects applied and saved options,
		/// not edits still pending in the menu.
		/// </summary>
		static OptionsSave Saved()
		{
			return PlayerPrefs.GetString(OptionsKey).DeserializeJsonToObject<OptionsSave>();
		}

		/// <summary>
		/// Returns an active component of type T from the loaded scenes, or null if none is active.
		/// </summary>
		static T item<T>() where T : Component
		{
			return Object.FindObjectOfType<T>();
		}

		/// <summary>
		/// Goes through Menus.ClickAt, which moves the pointer, steps one frame, then presses and
		/// releases the button over two more frames; button 1 is the right mouse button.
		/// </summary>
		static void click(float x, float y, int button = 0)
		{
			Menus.ClickAt(x, y, button);
		}

		[Fact]
		public void AppliedGraphicsOptionsReachTheScreenAndQualitySettingsAndAreSaved()
		{
			Game.Reset();
			TitleMenu.Boot();
			TitleMenu.OpenOptions(TitleMenu.Graphics);

			click(1500f, 900f);
			click(1500f, 810f);
			click(1500f, 720f, 1);
			// Records each effect toggle before the row clicks, and the opposite of each, because
			// the saved custom settings are expected to hold the flipped values.
			GFXToggleOptionSelect[] effects = { item<GraphicsBloom>(), item<GraphicsDepthOfField>(), item<GraphicsMotionBlur>(), item<GraphicsVSync>(), item<GraphicsHighlighting>() };
			Toggle[] switched = effects.Select(effect => effect.Toggle == Toggle.On ? Toggle.Off : Toggle.On).ToArray();
			// Detail before the clicks; the assert below expects it one step on, wrapping modulo
			// 3, so a value of 2 becomes (2 + 1) % 3 = 0.
			Quality detail = item<GraphicsCharacterDetail>().Quality;
			foreach (float y in new[] { 900f, 810f, 720f, 630f, 540f, 450f })
			{
				click(Left, y);
			}
			click(1500f, 450f);
			click(1500f, 360f);

			// Screen size is read from the engine itself, so the chosen resolution must have been
			// applied and not only saved.
			Assert.Equal(new[] { 1280, 720 }, new[] { Screen.width, Screen.height });
			Assert.Equal(0, QualitySettings.vSyncCount);
			Assert.Equal(60, Application.targetFrameRate);
			GraphicsOptions saved = Saved().GraphicsOptions;
			Assert.Equal(new Beldetra.Options.Resolution(1280, 720), saved.Resolution);
			Assert.Equal(Toggle.Off, saved.FullScreen);
			Assert.Equal(Quality.Custom, saved.QualitySetting);
			GraphicsOptions.GraphicsQualitySettings custom = saved.CustomQualitySettings;
			Assert.Equal(switched, new[] { custom.Bloom, custom.DepthOfField, custom.MotionBlur, custom.RealtimeReflections, custom.Highlighting });
			// Vignetting has no toggle among those clicked; it is expected to follow Bloom.
			Assert.Equal(custom.Bloom, custom.Vignetting);
			Assert.Equal((Quality)(((int)detail + 1) % 3), custom.TextureDetail);
			Assert.Equal(TargetFPS.T60, saved.FPS);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void ALevelsCamerasTakeTheGraphicsPostEffects()
		{
			// Game.Start loads the level directly, with no options stored, so the camera shows the
			// effect state before any quality was chosen.
			Game.Start("InsideImperialise");
			Game.Run(5);
			GameObject camera = UnityEngine.Camera.main.gameObject;

			Assert.NotNull(camera.GetComponent<CameraView>());
			Assert.False(camera.GetComponent<HighlightingSystem.HighlightingRenderer>().enabled);
			Assert.False(camera.GetComponent<SENaturalBloomAndDirtyLens>().enabled);
			Assert.False(camera.GetComponent<UnityStandardAssets.CinematicEffects.ScreenSpaceReflection>().enabled);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void TheQualityChosenOnTheTitleTurnsOnItsEffectsInTheLevelAndUHidesTheHighlightingWithTheUI()
		{
			Game.Reset();
			TitleMenu.Boot();
			TitleMenu.OpenOptions(TitleMenu.Graphics);
			click(1500f, 720f);
			click(1500f, 360f);
			click(1500f, 180f);
			TitleMenu.WaitUntilIn();
			TitleMenu.StartNewGame();
			GameObject camera = UnityEngine.Camera.main.gameObject;
			Behaviour highlighting = camera.GetComponent<HighlightingSystem.HighlightingRenderer>();

			// A medium quality is expected to turn highlighting, bloom and depth of field on but
			// leave motion blur off.
			Assert.Equal(Quality.Medium, Saved().GraphicsOptions.QualitySetting);
			Assert.True(highlighting.enabled);
			Assert.True(camera.GetComponent<SENaturalBloomAndDirtyLens>().enabled);
			Assert.True(camera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().enabled);
			Assert.False(camera.GetComponent<UnityStandardAssets.ImageEffects.CameraMotionBlur>().enabled);
			// Game.Press holds U for one frame and releases it on the next; each press toggles
			// highlighting, so two presses bring it back on.
			Game.Press(KeyCode.U);
			Assert.False(highlighting.enabled);
			Game.Press(KeyCode.U);
			Assert.True(highlighting.enabled);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void VolumesSetInTheAudioMenuReachTheMixerAndAreSavedOnLeavingIt()
		{
			Game.Reset();
			TitleMenu.Boot();
			// Taken before the menu opens; it holds the mixer read below and the dialogue tester's
			// audio source.
			var cinema = item<CinemaView>();
			TitleMenu.OpenOptions(TitleMenu.Audio);

			click(1500f, 640f, 1);
			click(1500f, 540f);
			click(1500f, 440f, 1);
			click(1500f, 340f);
			click(1500f, 240f);

			// The sliders step by 100/11; the mixer takes 25 ln(v / 72.73) dB: 63.6 is -3.3 dB, 81.8 is +2.9 dB.
			var expected = new Dictionary<string, double> { { "masterVol", -3.34 }, { "musicVol", 2.94 }, { "sfxVol", -3.34 }, { "dialogueVol", 2.94 } };
			// Reads each mixer group's exposed float; precision 1 compares both values rounded to
			// one decimal place.
			foreach (KeyValuePair<string, double> group in expected)
			{
				float level;
				Assert.True(cinema.master.GetFloat(group.Key, out level), group.Key);
				Assert.Equal(group.Value, level, 1);
			}
			// Exactly one one-shot is expected on the dialogue tester's source, and it must be the
			// clip named TestLine; Single throws on none or several.
			Assert.Equal("TestLine", EngineHost.OneShotsPlayedBy(cinema.dialogueVolumeTester.AudioSource).Single().name);
			AudioOptions saved = Saved().AudioOptions;
			// Saved volumes are slider values rounded to two places: 7 steps of 100/11 give 63.64
			// and 9 steps give 81.82.
			Assert.Equal(new[] { 63.64, 81.82, 63.64, 81.82 }, new[] { saved.masterVolume, saved.musicVolume, saved.sfxVolume, saved.dialogueVolume }.Select(v => System.Math.Round(v, 2)));
			Game.AssertNoExceptions();
		}

		[Fact]
		public void ChosenLanguageVoiceAndSubtitlesAreSavedOnLeavingAndTheSubtitlesShowInTheShip()
		{
			Game.Reset();
			TitleMenu.Boot();
			TitleMenu.OpenOptions(TitleMenu.Language);
			var text = item<LanguageText>();

			click(1500f, 640f);
			click(1500f, 540f);
			click(1500f, 440f);
			click(1500f, 340f);

			// The flags show the chosen text language, English hidden and German shown.
			Assert.Equal(new[] { false, true }, new[] { text.EnglishFlag.activeSelf, text.GermanFlag.activeSelf });
			Assert.Equal("American", item<LanguageVoice>().Text.GetComponent<Text>().text);
			LanguageOptions saved = Saved().LanguageOptions;
			Assert.Equal(LanguageOptions.Text.German, saved.text);
			Assert.Equal(LanguageOptions.Voice.American, saved.voice);
			Assert.Equal(LanguageOptions.Subtitles.On, saved.subtitles);

			TitleMenu.WaitUntilIn();
			TitleMenu.StartNewGame();
			// The subtitles fader must be visible in the level, showing the saved subtitles
			// setting carried over from the title.
			Assert.True(item<SubtitleText>().GetComponent<CanvasGroupFader>().Visible);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void TheChosenDeviceShowsItsLayoutAndTheControlsAreSaved()
		{
			Game.Reset();
			TitleMenu.Boot();
			TitleMenu.OpenOptions(TitleMenu.Controls);
			var device = item<InputSetup>();
			// With a fresh PlayerPrefs folder, the mouse layout is the one shown first.
			Assert.Equal(new[] { false, true }, new[] { device.ControllerLayout.Visible, device.MouseLayout.Visible });

			click(1500f, 640f);

			Assert.Equal(new[] { true, false }, new[] { device.ControllerLayout.Visible, device.MouseLayout.Visible });
			// Both control keys must exist after the device click, and the inputs JSON records the
			// touch device as chosen.
			Assert.True(PlayerPrefs.HasKey("PlayerInputConfig"));
			Assert.True(PlayerPrefs.HasKey("PlayerControlConfig"));
			InputSave inputs = PlayerPrefs.GetString("Beldetra Save Inputs").DeserializeJsonToObject<InputSave>();
			Assert.Equal(InputType.TouchDevice, inputs.TheInputType);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void GraphicsChangesWaitForApplyAndRevertBringsBackTheSavedOnes()
		{
			Game.Reset();
			TitleMenu.Boot();
			TitleMenu.OpenOptions(TitleMenu.Graphics);
			// Shadows of their own stand only with the custom quality; a preset brings its own.
			click(1500f, 720f, 1);
			click(1500f, 540f);
			click(1500f, 450f);
			click(1500f, 360f);
			// Snapshot of the stored JSON after the apply click; the string comparisons below show
			// that nothing else was written later.
			string applied = PlayerPrefs.GetString(OptionsKey);

			// Edits made without applying: neither the engine values nor the stored JSON may
			// change.
			click(1500f, 540f);
			click(1500f, 450f);
			click(1500f, 810f);

			Assert.Equal(50f, QualitySettings.shadowDistance);
			Assert.Equal(60, Application.targetFrameRate);
			Assert.Equal(applied, PlayerPrefs.GetString(OptionsKey));

			click(1500f, 270f);
			click(1500f, 360f);

			// Still unchanged after these two clicks, and the menu items below must show the
			// applied values again, not the unapplied edits.
			Assert.Equal(50f, QualitySettings.shadowDistance);
			Assert.Equal(60, Application.targetFrameRate);
			Assert.Equal(applied, PlayerPrefs.GetString(OptionsKey));
			Assert.Equal(Quality.Medium, item<GraphicsShaodwQuality>().Quality);
			Assert.Equal("SixtyFPS", item<GraphicsTargetFPS>().SelectedOption.text);
			Assert.Equal(Toggle.On, item<GraphicsFullscreen>().Toggle);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void AppliedGraphicsStayWhenTheGameIsStartedAgain()
		{
			Game.Reset();
			TitleMenu.Boot();
			TitleMenu.OpenOptions(TitleMenu.Graphics);
			click(1500f, 720f, 1);
			click(1500f, 540f);
			click(1500f, 450f);
			click(1500f, 360f);
			string applied = PlayerPrefs.GetString(OptionsKey);

			// A fresh engine without Game.Reset keeps the same PlayerPrefs folder, so this stands
			// for the game started again; Scenes.Register is called after the reset, as
			// Game.Restart does.
			EngineHost.Reset();
			Scenes.Register();
			TitleMenu.Boot();
			TitleMenu.OpenOptions(TitleMenu.Graphics);
			click(1500f, 360f);

			Assert.Equal(Quality.Medium, item<GraphicsShaodwQuality>().Quality);
			Assert.Equal("SixtyFPS", item<GraphicsTargetFPS>().SelectedOption.text);
			// Opening the menu and clicking again after the restart leaves the stored string as it
			// was.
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
			// Both sides get a resolution matching the screen; other takes options' graphics
			// through Copy, and its other sections are the new object's defaults.
			options.GraphicsOptions.Resolution = new Beldetra.Options.Resolution(Screen.width, Screen.height);
			var other = new OptionsSave();
			other.GraphicsOptions = options.GraphicsOptions.Copy();
			switch (change)
			{
				case "console": other.ConsoleOptions.HorizontalScale = 90; break;
				case "mobile": other.MobileOptions.RetinaResolution = Toggle.On; break;
				// A renamed description or a missing resolution is expected not to affect
				// equality.
				case "resolution named otherwise": other.GraphicsOptions.Resolution.Description = "Full HD"; break;
				case "resolution missing": other.GraphicsOptions.Resolution = null; break;
				// Here options itself changes and other becomes its JSON round trip, so this case
				// checks that serialization keeps the two equal.
				case "json round trip": options.AudioOptions.sfxVolume = 12.5f; other = options.SerializeToJson().DeserializeJsonToObject<OptionsSave>(); break;
				case "volume": other.AudioOptions.musicVolume = 79; break;
				case "shadows": other.GraphicsOptions.CustomQualitySettings.ShadowResolution = Quality.High; break;
				case "subtitles": other.LanguageOptions.subtitles = LanguageOptions.Subtitles.On; break;
			}

			// Equal is expected where only console, mobile or resolution details differ; a volume,
			// custom shadow or subtitles change must make the saves differ.
			Assert.Equal(equal, options.Equals(other));
		}
	}
}
