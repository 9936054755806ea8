/*
 * Runs both the visible side of level loading and the load itself. Start points the asset bundle
 * system at streaming assets, then initializes the manifest, the bundle table and the shared
 * bundles. Each Load runs LoadWithLoadingOptions, which fades in the black screen and hourglass
 * and loads the level's bundles. It then loads the scene asynchronously with activation held back,
 * and finally activates it. ConfirmActivation and ActivateLevel are called from outside to release
 * waits inside that coroutine through flags. LoadInProgress and LoadingComplete report its
 * progress.
 */
using AssetBundles;
using Calratec;
using Calratec.Audio;
using Calratec.InputManager.GUI;

using Calratec.Extensions;
using Beldetra.Loader;
using Beldetra.SceneLoader.AssetBundles;
using Beldetra.UI;

using UnityEngine.UI;

public class LoadingScreen : strange.extensions.mediation.impl.View
{
	[Inject]
	public SceneLoaderSignals Signals { get; set; }
	[Inject]
	public GameSignals TheGameSignals { get; set; }
	[Inject]
	public SavingGUI SavingGUI { get; set; }
	[Inject]
	public AudioSignals AudioSignals { get; set; }
	[Inject]
	public IAudioSystem AudioSystem { get; set; }
	[Inject]
	public UserHandler UserHandler { get; set; }

	public Calratec.LoadingIcon _loadingIcon;
	public CanvasGroupFader _blackScreen;
	public CanvasGroupFader _loadingText;
	public SkipAndCancelButtons _continueButton;
	public Image _bgImage;
	UnityEngine.Color _defaultColor;

	AssetBundleLoadManifestOperation _initOperation;
	UnityEngine.AsyncOperation _loadOperation;

	bool _activateWhenFinished;
	LoadingOptions _loadingOptions;

	bool _loadInProgress;
	bool _loadComplete;
	bool _activateCommandReceived;
	/// <summary>
	/// Real time when the current load began; the title-screen minimum wait is measured from it.
	/// </summary>
	float _loadStartTime;

	/// <summary>
	/// Advanced by hand in Update rather than run through StartCoroutine.
	/// </summary>
	System.Collections.IEnumerator _returnColorToDefault;
	System.Collections.IEnumerator ShowingLoadScreen;
	bool _activationConfirmed;
	
	private float _minContinueTime = 8; // Add something like this or stuff get too fast.

	void Start()
	{
		_defaultColor = _bgImage.color;
		// Set before InitOperation calls AssetBundleManager.Initialize.
		AssetBundles.AssetBundleManager.SetSourceAssetBundleURL(UnityEngine.Application.streamingAssetsPath + "/AssetBundles/");
		StartCoroutine( InitOperation() );
	}

	private System.Collections.IEnumerator InitOperation()
	{
		_initOperation = AssetBundleManager.Initialize();

		if ( _initOperation != null )
			yield return StartCoroutine(_initOperation);

		// BeldetraBundleManager is set up only after the manifest step has finished, and the
		// shared bundles are loaded last.
		BeldetraBundleManager.Initialize();

		// Load shared dependencies
		yield return StartCoroutine( BeldetraBundleManager.LoadSharedBundles() );
	}

	void Update()
	{
		if ( ShowingLoadScreen != null )
		{
			ShowingLoadScreen.MoveNext();
		}

		if ( _returnColorToDefault != null )
		{
			_returnColorToDefault.MoveNext();
		}
	}

	public void Load(Levels level)
	{
		Load( new LoadingOptions( level ) );
	}

	public void Load(LoadingOptions options)
	{
		_loadingOptions = options;

		StartCoroutine( LoadWithLoadingOptions() );
	}

	public bool LoadInProgress()
	{
		return _loadInProgress;
	}

	public bool LoadingComplete()
	{
		return _loadComplete;
	}

	private System.Collections.IEnumerator LoadWithLoadingOptions()
	{
		// Each load starts by stopping the game and resetting the flags that LoadingComplete and
		// the activation wait read.
		TheGameSignals.StopGame.Dispatch();

		_loadStartTime = UnityEngine.Time.realtimeSinceStartup;
		_loadInProgress = true;
		_loadComplete = false;
		_activateCommandReceived = false;

		yield return StartCoroutine( ShowLoadingScreenCo( _loadingOptions.FadeOutWhenLoading, true ) );

		// Lukk TitleScene hvis nettbrett
		if ( _loadingOptions.UnloadFirstOnMobile )
		{
			if ( _loadingOptions.ConfirmActivation )
			{
				var curScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();

				if ( curScene.name.Equals( Levels.TitleScreen.ToDescription() ) )
				{
					// Example: if this point is reached 3 s after the load began on the title
					// screen, the loop waits about 5 more seconds of real time, so the button
					// appears no sooner than 8 s.
					while ( UnityEngine.Time.realtimeSinceStartup - _loadStartTime < _minContinueTime )
						yield return null;
				}

				yield return StartCoroutine( ShowConfirmButton() );
			}
			
			_loadComplete = true;

			if ( _loadingOptions.WaitForActivateCommand )
			{
				while ( !_activateCommandReceived )
					yield return null;
			}

			if ( !_loadingOptions.FadeOutWhenLoading )
			{
				yield return StartCoroutine( ShowLoadingScreenCo( true, true ) );
			}

			// A synchronous load of the loading scene replaces the current scene before the
			// bundles and target scene load.
			UnityEngine.SceneManagement.SceneManager.LoadScene( Levels.LoadingScene.ToDescription() );
		}

		// Load scene bundles
		yield return StartCoroutine( BeldetraBundleManager.LoadSceneBundles( _loadingOptions.Level ) );

		// Hent valgt scene i bakgrunnen
		_loadOperation = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync( _loadingOptions.Level.ToDescription() );
		_loadOperation.priority = 1;
		// With activation held back, Unity stops progress at 0.9, which is what the next loop
		// waits for.
		_loadOperation.allowSceneActivation = false;
		
		// Vent til scenen er ferdig lastet inn
		while ( _loadOperation.progress < 0.9f )
			yield return null;
		
		yield return StartCoroutine( _loadingIcon.HideHourglass() );
		
		// Vent p√• aktiveringskommando
		if ( !_loadingOptions.UnloadFirstOnMobile )
		{
			if ( _loadingOptions.ConfirmActivation )
			{
				var curScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();

				if ( curScene.name.Equals( Levels.TitleScreen.ToDescription() ) )
				{
					while ( UnityEngine.Time.realtimeSinceStartup - _loadStartTime < _minContinueTime )
						yield return null;
				}

				yield return StartCoroutine( ShowConfirmButton() );
			}

			_loadComplete = true;

			if ( _loadingOptions.WaitForActivateCommand )
			{
				while ( !_activateCommandReceived )
					yield return null;
			}
		}

		// Audio is told to leave the scene before the in-progress flag clears and activation
		// begins.
		AudioSystem.ExitScene( 0.5f );

		_loadInProgress = false;
		// The scene switches only when ActivateLevelCo sets allowSceneActivation at its end.
		yield return StartCoroutine( ActivateLevelCo( _loadingOptions.FadeOutWhenActivating ) );
	}

	public void SetTransitionColor(UnityEngine.Color color)
	{
		_bgImage.color = color;
		// The colour holds for one show-and-hide cycle of the black screen;
		// ReturnLoadingScreenColor then restores the default.
		_returnColorToDefault = ReturnLoadingScreenColor();
	}

	public void ShowLoadingScreen(bool showBlackScreen = true, bool showLoadingIcon = true)
	{
		_loadingIcon.SetVisiblity( showLoadingIcon );
		_blackScreen.Visible = showBlackScreen;
		// Reads _loadingOptions, so a Load call must have set options first.
		_loadingText.Visible = showLoadingIcon && _loadingOptions.ShowLoadingText;
	}

	public System.Collections.IEnumerator ShowLoadingScreenCo(bool showBlackScreen, bool showLoadingIcon )
	{
		ShowLoadingScreen( showBlackScreen, showLoadingIcon );

		while ( !IsDone )
			yield return null;
	}

	private System.Collections.IEnumerator ReturnLoadingScreenColor()
	{

		// It first waits for the black screen to appear, then for it to hide and finish fading, so
		// the colour lasts through one full transition.
		while ( !_blackScreen.Visible )
		{
			yield return null;
		}

		while ( _blackScreen.Visible || _blackScreen.IsFadeing )
		{
			yield return null;
		}
		
		_bgImage.color = _defaultColor;
	}

	public bool IsDone
	{
		get { return !(_loadingIcon.IsFadeing || _blackScreen.IsFadeing); }
	}

	public void HideLoadingScreen()
	{
		ShowingLoadScreen = null;

		_loadingIcon.SetVisiblity( false );
		_blackScreen.Visible = false;
		_loadingText.Visible = false;
		_continueButton.Visible = false;
	}

	private System.Collections.IEnumerator ShowConfirmButton()
	{
		_activationConfirmed = false;
		_continueButton.Visible = true;

		while ( !_activationConfirmed )
			yield return null;

		_continueButton.Visible = false;
		_loadingText.Visible = false;
	}

	public void ConfirmActivation()
	{
		_continueButton.Press();

		// Only in the Initialise scene does confirming switch to the active controller user.
		if ( UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Equals( Levels.Initialise.ToDescription() ) )
		{
			UserHandler.SwitchToActiveControllerUser();
		}

		// Ends the wait in ShowConfirmButton.
		_activationConfirmed = true;
	}

	public void ActivateLevel()
	{
		// Without a confirm step, the fade to black starts at once; the hourglass is shown only if
		// loading has not yet completed.
		if ( !_loadingOptions.ConfirmActivation && _loadingOptions.FadeOutWhenActivating )
		{
			StartCoroutine( ShowLoadingScreenCo( true, !_loadComplete ) );
		}

		// Releases the WaitForActivateCommand loops in LoadWithLoadingOptions.
		_activateCommandReceived = true;
	}

	private System.Collections.IEnumerator ActivateLevelCo(bool withScreenFade)
	{
		if ( withScreenFade )
		{
			yield return StartCoroutine( ShowLoadingScreenCo( true, false ) );
		}

		// Requires _loadOperation from the current load; setting this lets Unity finish switching
		// to the held scene.
		_loadOperation.allowSceneActivation = true;
	}
}
