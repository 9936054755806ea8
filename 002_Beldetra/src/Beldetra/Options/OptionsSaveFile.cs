/*
 * Keeps working copies of the option groups that the menus edit, read from and written to
 * SessionController's TheOptionsSave. Each Save method stores its group back and raises that
 * group's changed signal. Only SaveGraphics and SaveMobileGfx also call
 * SessionController.SaveOptions. Graphics, console and mobile options pass through Copy() in both
 * directions, while language and audio are assigned directly. After construction, OnInit loads
 * every group, listens for input-type changes and for SavingGui's load completion, and pushes the
 * graphics settings to the graphics model.
 */
using Calratec.InputManager.Model;
using Beldetra.Graphics;
using strange.extensions.signal.impl;
using UnityEngine;

namespace Beldetra.Options
{
	public class OptionsSaveFile
	{
		public Signal LanguagePrefsChanged = new Signal();
		public Signal VolumePrefsChanged = new Signal();
		public Signal InputPrefsChanged = new Signal();
		public Signal GraphicsPrefsChanged = new Signal();
		public Signal ConsolePrefsChanged = new Signal();
		public Signal MobilePrefsChanged = new Signal();

		public const string ControlPlayerPref = "PlayerInputConfig";

		public LanguageOptions languageOptions = new LanguageOptions();
		public AudioOptions audioSaveFile = new AudioOptions();
		public InputOptions inputOptions = new InputOptions();
		public GraphicsOptions graphicsOptions = new GraphicsOptions();
		public ConsoleOptions consoleOptions = new ConsoleOptions();
		public MobileOptions mobileOptions = new MobileOptions();

		[Inject]
		public GameSessionController SessionController { get; set; }

		[Inject]
		public IGraphicsModel graphicsModel { get; set; }

		[Inject]
		public IInputTypeModel inputTypeModel { get; set; }

		[Inject]
		public ILanguageModel LanguageModel {get; set;}

		[Inject]
		public SavingGUI SavingGui { get; set; }
		
		[PostConstruct]
		public void OnInit()
		{
			_signalHandler = new SignalHandler ();
			_signalHandler.AddActionToSignal(OnLoadComplete, SavingGui.OnLoadComplete);

			// The field is static, so only the first instance records the start-up screen
			// resolution, and later instances reuse it as the base for mobile scaling.
			if (_defaultiOsResoultion == null)
			{
				UnityEngine.Resolution screenRes = Screen.currentResolution;
				_defaultiOsResoultion = new Resolution(screenRes.width, Screen.currentResolution.height);
			}

			LoadLanguage();
			LoadAudio();
			LoadInput();
			LoadGraphics();
			LoadConsoleGfx();
			// LoadMobileGfx also calls UpdateMobileResolution, so the screen resolution is set
			// during start-up.
			LoadMobileGfx();

			_signalHandler = new SignalHandler();
			inputTypeModel.OnInputTypeChanged.AddListener(InputTypeChanged);

			graphicsModel.UpdateGFXSettings();
		}
		
		/// <summary>
		/// After a save is loaded, only language and audio are reread, and each reload is followed
		/// by its signal so listeners see the new values.
		/// </summary>
		private void OnLoadComplete()
		{
			LoadLanguage();
			LanguagePrefsChanged.Dispatch();
			LoadAudio();
			VolumePrefsChanged.Dispatch();
		}

		private SignalHandler _signalHandler;
		private static Resolution _defaultiOsResoultion;


		public bool HasGFXSettingsChanged
		{
			get 
			{
				return false;
			}
		}

		public void SaveLanguage()
		{
			SessionController.TheOptionsSavePersister.TheOptionsSave.LanguageOptions = languageOptions;
			// The new language is pushed to LanguageModel before LanguagePrefsChanged goes out, so
			// listeners read the updated language.
			this.LanguageModel.SetLanguage(languageOptions.GetTextLanguage());
			LanguagePrefsChanged.Dispatch();
		}

		public void LoadLanguage()
		{
			languageOptions = SessionController.TheOptionsSavePersister.TheOptionsSave.LanguageOptions;
			this.LanguageModel.SetLanguage(languageOptions.GetTextLanguage());
		}

		public void SaveAudio()
		{
			SessionController.TheOptionsSavePersister.TheOptionsSave.AudioOptions = audioSaveFile;
			VolumePrefsChanged.Dispatch();
		}

		public void LoadAudio()
		{
			audioSaveFile = SessionController.TheOptionsSavePersister.TheOptionsSave.AudioOptions;
		}

		void InputTypeChanged(Calratec.InputManager.Model.InputType newType)
		{
			// An input-type change from the model is written to the input save and stored through
			// SaveInputs.
			SessionController.InputPersister.TheInputSave.TheInputType = newType;
			SessionController.SaveInputs();
			InputPrefsChanged.Dispatch();
		}

		public void SaveInput()
		{
			// Gamepad maps to InputType.Gamepad, and the only other choice maps to
			// KeyboardAndMouse.
			if (inputOptions.inputType == InputOptions.SelectableInputTypes.Gamepad)
			{
				inputTypeModel.InputType = InputType.Gamepad;
			}
			else
			{
				inputTypeModel.InputType = InputType.KeyboardAndMouse;
			}
		}

		public void LoadInput()
		{
			// Any stored type other than Gamepad is shown as KeyboardAndMouse. The model itself is
			// then given the exact stored type.
			if (SessionController.InputPersister.TheInputSave.TheInputType == InputType.Gamepad)
			{
				inputOptions.inputType = InputOptions.SelectableInputTypes.Gamepad;
			}
			else
			{
				inputOptions.inputType = InputOptions.SelectableInputTypes.KeyboardAndMouse;
			}
			inputTypeModel.InputType = SessionController.InputPersister.TheInputSave.TheInputType;

			InputPrefsChanged.Dispatch();
		}

		public void SaveGraphics()
		{
			// A copy is stored, so later edits to graphicsOptions do not reach the saved options
			// until the next SaveGraphics call.
			SessionController.TheOptionsSavePersister.TheOptionsSave.GraphicsOptions = graphicsOptions.Copy();
			SessionController.SaveOptions();
			
			GraphicsPrefsChanged.Dispatch();

			graphicsModel.UpdateGFXSettings();
		}

		public void LoadGraphics()
		{
			graphicsOptions = SessionController.TheOptionsSavePersister.TheOptionsSave.GraphicsOptions.Copy();
		}

		public void SaveConsoleGfx()
		{
			SessionController.TheOptionsSavePersister.TheOptionsSave.ConsoleOptions = consoleOptions.Copy();

			ConsolePrefsChanged.Dispatch();
		}

		public void LoadConsoleGfx()
		{
			consoleOptions = SessionController.TheOptionsSavePersister.TheOptionsSave.ConsoleOptions.Copy();
		}

		private void UpdateMobileResolution()
		{
			// The starting resolution is kept when retina is on and halved, rounded down, when it
			// is off. For example, 2048x1536 becomes 1024x768, and a width of 1125 becomes 562.
			// The result is always applied as full screen.
			Resolution cachedResolution = new Resolution(_defaultiOsResoultion.width, _defaultiOsResoultion.height);

			if(mobileOptions.RetinaResolution == Toggle.Off)
			{
				cachedResolution = new Resolution(Mathf.FloorToInt(_defaultiOsResoultion.width * 0.5f), Mathf.FloorToInt(_defaultiOsResoultion.height * 0.5f));
			}
									
			Screen.SetResolution(cachedResolution.width, cachedResolution.height, true);
		}

		public void SaveMobileGfx()
		{
			// The resolution change and the signal come before SaveOptions, so listeners react
			// before the options are saved.
			SessionController.TheOptionsSavePersister.TheOptionsSave.MobileOptions = mobileOptions.Copy();

			UpdateMobileResolution();

			MobilePrefsChanged.Dispatch();			

			SessionController.SaveOptions();
		}

		public void LoadMobileGfx()
		{
			mobileOptions = SessionController.TheOptionsSavePersister.TheOptionsSave.MobileOptions.Copy();
			UpdateMobileResolution();
		}
		
	}
}
