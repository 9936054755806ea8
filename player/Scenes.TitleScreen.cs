using System.Collections.Generic;
using Assets.Beldetra.IoC.Context;
using Beldetra.Common;
using Beldetra.Incontrol;
using Beldetra.Options;
using Calratec.InputManager._View;
using Calratec.InputManager.GUI;
using Calratec.Menu;
using InControl;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
	public static partial class Scenes
	{
		/// <summary>
		/// The title screen: the planets, the menu that comes in over them (New game with its
		/// warning, Continue, Load, Options) down the middle of the screen, the attract video, the
		/// save menu the load opens, the options menus, the control layout and the pad's mappings,
		/// the user's profile and the sign-out dialog. New game is selected first.
		/// </summary>
		static void titleScreen()
		{
			GameObject bootstrap = level<TitleScreenBootstrap>("TitleScreen");
			GameObject planets = add("Planets", bootstrap);
			// The planets' animator plays the way to the intro on the trigger the new game sets.
			Animator planetsAnimator = animator(planets, "Planets", "Idle", "Idle -go-> menu_to_intro");
			var planetsView = planets.AddComponent<Planets>();
			planetsView.WhiteFlash = hidden("WhiteFlash", planets);
			planetsView.toIntroMusic = clip("ToIntro", 8f);

			GameObject menu = panel("Menu", bootstrap);
			// The menu comes in while its MenuUp is on and goes out when it is turned off.
			Animator menuAnimator = animator(menu, "MainMenu", "MainMenu-Hidden", "MainMenu-Hidden -MenuUp-> MainMenu-In", "MainMenu-In -!MenuUp-> MainMenu-Out", "MainMenu-Out -> MainMenu-Hidden");
			var menuUp = menu.AddComponent<MenuUp>();
			menuUp.planets = planetsAnimator;
			// The title's music is the theme the logos and the intro play, which goes on into it.
			menuUp.introMusic = new[] { clip("Theme", 180f) };
			planetsView.menu = menuAnimator;
			var newGame = labelled<NewGame>(menu, "New game", 640f);
			newGame.planets = planetsAnimator;
			newGame.ShowWarning = warning("NewGameWarning", menu, 200f);
			labelled<Continue>(menu, "Continue", 540f).planets = planetsAnimator;
			var load = labelled<TitlescreenLoad>(menu, "Load", 440f);
			load.menu = menuAnimator;
			load._loadMenu = saveMenu(bootstrap);
			var options = labelled<Options>(menu, "Options", 340f);
			options.menu = menuAnimator;
			options._optionMenu = optionsMenus(bootstrap);
			bootstrap.GetComponentInChildren<EventSystem>().firstSelectedGameObject = newGame.gameObject;

			add("IntroVideo", bootstrap, typeof(RawImage)).AddComponent<IntroVideo>();
			// The control layout, in place of its asset the keys and buttons the game maps by default.
			add("ControlLayout", bootstrap).AddComponent<ControlLayout>().MappingSaveFile = new Calratec.InputManager.GameInputMapImpl().Layout;
			add("IncontrolPersistance", bootstrap).AddComponent<IncontrolPersistance>().MappingSaveFile = padMappings();
			cinema(bootstrap);
			user(bootstrap);
			signOutDialog(bootstrap);
		}

		/// <summary>
		/// The options: the main options menu, with a button to each of the graphics, audio,
		/// language and controls menus, which go back to it, down the right of the screen. Leaving
		/// the audio, language and controls menus saves the options; the graphics wait for Apply,
		/// and Back asks first when they have changed. Each menu selects its first item.
		/// </summary>
		static SubMenu optionsMenus(GameObject parent)
		{
			GameObject menus = panel("OptionsMenus", parent);
			SubMenu main = subMenu("Main", menus);
			SubMenu graphics = subMenu("Graphics", menus, main);
			SubMenu audio = subMenu("Audio", menus, main);
			SubMenu language = subMenu("Language", menus, main);
			SubMenu controls = subMenu("Controls", menus, main);
			audio.SaveOptionsOnExit = language.SaveOptionsOnExit = controls.SaveOptionsOnExit = true;
			float y = 640f;
			foreach (SubMenu next in new[] { graphics, audio, language, controls })
			{
				var go = button<GoToMenuButton>(main.gameObject, next.name, 1500f, y);
				go.current = main;
				go.next = next;
				y -= 100f;
			}

			// The graphics: the screen and the quality presets on the right, the effects and
			// details a preset sets on the left (before the preset, which resets them), with the
			// frame rate shown under them.
			GameObject gfx = graphics.gameObject;
			button<GraphicsResolution>(gfx, "Resolution", 1500f, 900f);
			button<GraphicsFullscreen>(gfx, "Fullscreen", 1500f, 810f);
			var preset = new List<CalratecOptionSelect>
			{
				button<GraphicsAntialiasing>(gfx, "Antialiasing", 1500f, 630f),
				button<GraphicsBloom>(gfx, "Bloom", 1000f, 900f),
				button<GraphicsDepthOfField>(gfx, "DepthOfField", 1000f, 810f),
				button<GraphicsMotionBlur>(gfx, "MotionBlur", 1000f, 720f),
				button<GraphicsVSync>(gfx, "VSync", 1000f, 630f),
				button<GraphicsHighlighting>(gfx, "Highlighting", 1000f, 540f),
				button<GraphicsCharacterDetail>(gfx, "CharacterDetail", 1000f, 450f),
			};
			button<GraphicsQuality>(gfx, "Quality", 1500f, 720f).ControlledOptions.AddRange(preset);
			button<GraphicsShaodwQuality>(gfx, "Shadows", 1500f, 540f);
			button<GraphicsTargetFPS>(gfx, "TargetFPS", 1500f, 450f);
			button<GfxApplyChanges>(gfx, "Apply", 1500f, 360f).ApplyTo = gfx;
			button<RevertChanges>(gfx, "Revert", 1500f, 270f).ApplyTo = gfx;
			button<GoBackButton>(gfx, "Back", 1500f, 180f);
			button<GraphicsLargeIcons>(gfx, "LargeIcons", 1000f, 360f);
			button<GraphicsRetinaResolution>(gfx, "RetinaResolution", 1000f, 270f);
			GameObject fps = add("FPS", gfx, typeof(RectTransform), typeof(Text));
			fps.transform.position = new Vector3(1000f, 180f, 0f);
			fps.AddComponent<ShowFPS>()._showFPs = fps.GetComponent<Text>();
			warning("ApplyChangesWarning", gfx, 100f);

			GameObject sound = audio.gameObject;
			button<MasterVolume>(sound, "Master", 1500f, 640f);
			button<MusicVolume>(sound, "Music", 1500f, 540f);
			button<SFXVolume>(sound, "SFX", 1500f, 440f);
			button<DialogueVolume>(sound, "Dialogue", 1500f, 340f);
			button<GoBackButton>(sound, "Back", 1500f, 240f);

			GameObject languages = language.gameObject;
			button<LanguageText>(languages, "Text", 1500f, 640f);
			button<LanguageVoice>(languages, "Voice", 1500f, 540f);
			button<LanguageSubtitles>(languages, "Subtitles", 1500f, 440f);
			button<GoBackButton>(languages, "Back", 1500f, 340f);

			// The input device, with the layout of the one chosen beside it.
			GameObject devices = controls.gameObject;
			button<InputSetup>(devices, "Device", 1500f, 640f);
			button<GoBackButton>(devices, "Back", 1500f, 540f);

			foreach (SubMenu menu in new[] { main, graphics, audio, language, controls })
			{
				menu.FirstSelectable = menu.transform.GetChild(0).gameObject;
			}
			return main;
		}

		/// <summary>
		/// The user's profile at the top right: the button that changes it and who is signed in,
		/// shown while the menu is in.
		/// </summary>
		static void user(GameObject parent)
		{
			GameObject profile = panel("User", parent);
			var change = add("ChangeUser", profile, typeof(RectTransform)).GetComponent<RectTransform>();
			change.position = new Vector3(1800f, 1000f, 0f);
			change.gameObject.AddComponent<ChangeUserButton>().ButtonImage = change;
			CanvasGroupFader display = hidden("CurrentUser", profile);
			var current = display.gameObject.AddComponent<CurrentUserDisplay>();
			current.UserNameText = display.gameObject.AddComponent<Text>();
			current.NoUserSignedInText = Text("NOT SIGNED IN");
		}

		/// <summary>
		/// The pad's controls for the game's inputs, in place of the mappings asset.
		/// </summary>
		static PlayerMappingsSaveFile padMappings()
		{
			var mappings = new PlayerMappingsSaveFile();
			var pad = new Dictionary<Inputs, InputControlType>
			{
				{ Inputs.ACTION_BUTTON, InputControlType.Action1 },
				{ Inputs.CANCEL_BUTTON, InputControlType.Action2 },
				{ Inputs.INVENTORY_BUTTON, InputControlType.Action3 },
				{ Inputs.EXAMINE_BUTTON, InputControlType.Action4 },
				{ Inputs.LEFT_ACTION, InputControlType.LeftBumper },
				{ Inputs.RIGHT_ACTION, InputControlType.RightBumper },
				{ Inputs.PAUSE_BUTTON, InputControlType.Menu },
				{ Inputs.MOVE_X_AXIS, InputControlType.LeftStickX },
				{ Inputs.MOVE_Y_AXIS, InputControlType.LeftStickY },
				{ Inputs.MENU_NAVIGATION_UP, InputControlType.LeftStickUp },
				{ Inputs.MENU_NAVIGATION_DOWN, InputControlType.LeftStickDown },
				{ Inputs.MENU_NAVIGATION_LEFT, InputControlType.LeftStickLeft },
				{ Inputs.MENU_NAVIGATION_RIGHT, InputControlType.LeftStickRight },
			};
			foreach (KeyValuePair<Inputs, InputControlType> input in pad)
			{
				mappings.PlayerMappings.Add(new PlayerMapping { BeldetraInput = input.Key, InControlInput = input.Value });
			}
			return mappings;
		}

		/// <summary>
		/// An item of the title menu, in the middle of the screen at height y, with its label.
		/// </summary>
		static T labelled<T>(GameObject menu, string label, float y) where T : Component
		{
			T item = button<T>(menu, label.Replace(" ", ""), 960f, y);
			add("Label", item.gameObject, typeof(Text)).AddComponent<MenuText>().MenuTextSO = Text(label);
			return item;
		}
	}
}
