/*
 * A dialog that opens when the locked session user signs out mid-game, shows the old user's name,
 * and closes when a session sign-in is signalled. A sign-out that arrives while the saving icon is
 * busy, or while the title screen is active, is kept as pending. Update then retries every 3 s of
 * unscaled time until the dialog can open or the user is found signed in again. Opening dispatches
 * UnpauseGame and then PluginDialogOpened. Closing dispatches PluginDialogClosed.
 */
using System;
using Calratec;
using Calratec.Extensions;
using Calratec.InputManager.GUI;
using Calratec.Menu;
using Calratec.Scripts;
using strange.extensions.mediation.impl;
using Beldetra.Loader;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EngagedUserSignOutDialog : View
{
	public Text WarningText;

	public MenuTextSO MenuText;

	public CanvasGroupFader Canvas;

	[Inject]
	public UserHandler UserHandler { get; set; }

	[Inject]
	public ISceneLoader SceneLoader { get; set; }

	[Inject]
	public LanguageSignals LanguageSignal { get; set; }

	[Inject]
	public ILanguageModel LanguageModel { get; set; }

	[Inject]
	public PauseGame PauseGameSignal { get; set; }

	[Inject]
	public UnpauseGame UnpauseGameSignal { get; set; }

	[Inject]
	public GameSignals GameSignals { get; set; }

	[Inject]
	public SavingGUI LoadingIcon { get; set; }

	private bool _isEnabled;

	private bool _hasUnhandledEvent;

	private float _time;
	/// <summary>
	/// The poll interval is in seconds of unscaled time, so it keeps counting while timeScale is 0.
	/// </summary>
	private float _pollTime = 3f;

	[PostConstruct]
	public void OnConstruct()
	{
		UserHandler.OnSessionUserSignOut.AddListener(OnSignOut);
		UserHandler.OnSessionUserSignIn.AddListener(OnSignIn);
		LanguageSignal.LanguageChanged.AddListener(OnLanguageChangedText);

		SceneManager.sceneLoaded += SceneManager_sceneLoaded;
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();

		UserHandler.OnSessionUserSignOut.RemoveListener(OnSignOut);
		UserHandler.OnSessionUserSignIn.RemoveListener(OnSignIn);
		LanguageSignal.LanguageChanged.RemoveListener(OnLanguageChangedText);

		SceneManager.sceneLoaded -= SceneManager_sceneLoaded;
	}

	void SceneManager_sceneLoaded(Scene arg0, LoadSceneMode arg1)
	{
		// A scene load restarts the poll window, giving the new scene a full 3 s before the next
		// retry.
		_time = 0f;
	}

	private bool CanHandleSignOutEvent
	{
		get
		{
			return !(LoadingIcon.IsBusy || SceneManager.GetActiveScene().name == Levels.TitleScreen.ToDescription());
		}
	}

	private void Update()
	{
		// The timer runs only while the dialog is closed and a sign-out is pending; otherwise it
		// is held at zero.
		if (!_isEnabled && _hasUnhandledEvent)
		{
			_time += Time.unscaledDeltaTime;

			if (_time > _pollTime)
			{
				if (CanHandleSignOutEvent)
				{
					if (!UserHandler.IsSessionUserSignedIn())
					{
						Debug.Log("ENGAGED_USER_DIALOGUE: Session User is signed out, do OnSignOut");
						// CanHandleSignOutEvent was just true, so this call opens the dialog.
						OnSignOut();
					}
					else
					{
						Debug.Log("ENGAGED_USER_DIALOGUE: Session User is already signed in");
						_hasUnhandledEvent = false;
					}
				}

				// The timer resets after every attempt, so at 60 fps a retry happens roughly every
				// 180 frames.
				_time = 0f;
			}
		}
		else
		{
			_time = 0f;
		}
	}

	private void OnSignOut()
	{
		Debug.Log("Session User sign out event handled");

		if (CanHandleSignOutEvent)
		{
			_hasUnhandledEvent = false;

			// Unpausing first clears XboxDialogInputContext's paused flag, so its dialog-opened
			// handler then sets timeScale to 0.
			UnpauseGameSignal.Dispatch();

			GameSignals.PluginDialogOpened.Dispatch();

			Canvas.Visible = true;
			// The text is rebuilt on every open so it shows the current SessionUsername.
			OnLanguageChangedText();
			_isEnabled = true;
		}
		else
		{
			_hasUnhandledEvent = true;
		}
	}

	private void OnSignIn()
	{
		Debug.Log("Session User sign in event handled");

		// The dialog is hidden and PluginDialogClosed is dispatched even if the dialog was not
		// open.
		Canvas.Visible = false;
		GameSignals.PluginDialogClosed.Dispatch();
		_isEnabled = false;
	}

	public void OnReturnToMainMenu()
	{
		if (_isEnabled)
		{
			// The flag is cleared before loading, so a second submit cannot trigger a second load.
			_isEnabled = false;
			Canvas.Visible = false;
			SceneLoader.Load(Levels.TitleScreen);
		}
	}

	private void OnLanguageChangedText()
	{
		if (WarningText != null)
		{
			WarningText.text = GetReplacedText();
		}
	}

	private string GetReplacedText()
	{
		string oldName = UserHandler.SessionUsername;

		var text = MenuText.GetText(LanguageModel.GetLanguage());
		// If SessionUsername is null, string.Replace removes the placeholder instead of inserting
		// a name.
		text = text.Replace("<old_name>", oldName);

		return text;
	}
}
