/*
 * Coordinates the game's persisters for a play session. After injection it hooks user signals: a
 * ready-to-load signal starts a coroutine that loads options, inputs, save slots and the auto-save
 * one frame apart, then loads config, input actions and option actions; a legal user change resets
 * those persisters to new data. Choosing a slot or the auto-save hands the session the result of
 * GenDeepCopy on that file. Saving takes the current file from the snap manager during a snap
 * session, otherwise from the session, and writes it to a slot or to the auto-save.
 */
using System.Collections;
using Calratec;
using Beldetra.Common;
using Beldetra.Loader;
using Beldetra.Options;
using Beldetra.Refactored;
using Beldetra.Story._View;
using strange.framework.impl;
using UnityEngine;
using Beldetra.Story;


public class GameSessionController 
{  
	/// <summary>
	/// Owns the signal subscriptions made in OnConstruct.
	/// </summary>
	readonly SignalHandler _signalHandler = new SignalHandler ();
	
	public static bool IsFirstTime = true;
	
	[Inject]
	public SavingGUI TheSavingGui{
		get;
		set;
	}
	[Inject]
	
	public SnapSaveManager SnapSave{
		get;
		set;
	}
	
	[Inject]
	public AutoSavePersister AutoSavePersister{
		get;
		set;
	}
	[Inject]
	public GameConfigPersister ConfigPersister{
		get;
		set;
	}
	
	[Inject]
	public InputSavePersister InputPersister{
		get;
		set;
	}
	
	[Inject]
	public GameSaveManager SaveManager{
		get;
		set;
	}
	
	[Inject]
	public GameSession Session{
		get;
		set;
	}

	[Inject("SceneActionPersister")]
	public ActionPersister TheSceneActionPersister{
		get;
		set;
	}

	[Inject]
	public InputActionPersister TheInputActionPersister{
		get;
		set;
	}
	
	
	[Inject]
	public OptionsSavePersister TheOptionsSavePersister{
		get;
		set;
	}
	[Inject]
	public OptionsActionPersister TheOptionsActionPersister{
		get;
		set;
	}
	[Inject]
	public IStoryRecapManager StoryRecapManager{
		get;
		set;
	}

	[Inject]
	public GameSignals TheGameSignals{
		get;
		set;
	}


	[Inject]
	public BackgroundGameSignals TheBackgroundSignals{
		get;
		set;
	}

	[Inject]
	public GameSaveStateHandler SaveHandler{
		get;
		set;
	}
	[Inject]
	public ISceneLoader TheLevelLoader{
		get;
		set;
	}
	[Inject]
	public UserHandler TheUser{
		get;
		set;
	}
	
	/// <summary>
	/// Called from the view's OnStart, after injection has filled the scene action persister and
	/// save handler.
	/// </summary>
	public void Init ()
	{
        TheSceneActionPersister.Init();
	    TheSceneActionPersister.Load();
	    TheSceneActionPersister.InitPostLoad();
		SaveHandler.ResolveStartUp ();
	}
	
	/// <summary>
	/// Checks the later-dated of the newest slot and the auto-save.
	/// </summary>
	public bool HasValidSaveData ()
	{
		return this.SaveManager.GetLastUsedFile (this.AutoSavePersister.PersistedObj).IsValid ();
	}
	
		
		
	[PostConstruct]
	public void OnConstruct ()
	{
		Session.SetSceneActionPersister (TheSceneActionPersister);
        _signalHandler.AddActionToSignal(onReadyToLoad, TheUser.OnReadyToLoad);
		_signalHandler.AddActionToSignal(onLegalSessionUserChange, TheUser.OnLegalSessionUserChange);
		_signalHandler.AddActionToSignal(Update, TheBackgroundSignals.Update);

		SaveHandler.NeededSoThatSaveHandlerIsInjected ();
	}
	/// <summary>
	/// Resets options, inputs, every slot and the auto-save to fresh data, then points the session
	/// at the current slot.
	/// </summary>
	void onLegalSessionUserChange ()
	{
		TheOptionsSavePersister.New ();
		InputPersister.New ();
		
		this.SaveManager.AllSlotsNew ();
		this.AutoSavePersister.New ();
		setSessionFile (SaveManager.NowFile);
	}
	void onReadyToLoad()
	{
        LoadPersistAsync();
	}
    /// <summary>
    /// Runs from the load coroutine after every async load has been started.
    /// </summary>
    void onLoadComplete()
    {
        initPersisters();
        LoadInputs();
        LoadOptions();
    }
	
	/// <summary>
	/// Picks whichever of the newest slot and the auto-save has the later date.
	/// </summary>
	public void SetSessionToLatestFile ()
	{
		setSessionFile (this.SaveManager.GetLastUsedFile (this.AutoSavePersister.PersistedObj));
	}
	
	public void SetSessionToSlotAndLoadSavedLevel (int slotNumber)
	{
		SetSessionToSlot (slotNumber);
		Session.LoadSavedLevel ();
	}
	/// <summary>
	/// Notifies the recap manager before switching files; no level is loaded here.
	/// </summary>
	public void SetSessionToSlot (int slotNumber)
	{
		this.StoryRecapManager.LoadStarted ();

		setSessionFile (this.SaveManager.GetSlot (slotNumber).PersistedObj);
	}
	
	public void SetSessionToAutoSaveSlot ()
	{
		setSessionFile (this.AutoSavePersister.PersistedObj);
		Session.LoadSavedLevel ();
	
	}
	
	/// <summary>
	/// The session receives the result of GenDeepCopy rather than the persisted object itself.
	/// </summary>
	void setSessionFile (FileSave file)
	{
		Session.TheFile = file.GenDeepCopy();
	}
	
	void initPersisters ()
	{
        ConfigPersister.Load();
        SaveManager.Init ();		
	}
	
	public void LoadInputs ()
	{
		InputPersister.Load ();
		TheInputActionPersister.Load ();
	}
	
	public void LoadOptions ()
	{
		TheOptionsActionPersister.Load ();
	}

	SavedObjResolver<FileSave> _fileSaveResolver = new SavedObjResolver<FileSave>();
	/// <summary>
	/// A screenshot is taken only when the camera check passes; GameSaved is dispatched before the
	/// slot is written.
	/// </summary>
	public void SavePersist (int slotNumber)
	{
		FileSave file = resolveSaveFile (shouldTakeScreenShotOnSlot ());
        _fileSaveResolver.Resolve(SaveManager.GetSlot(slotNumber), file);
		
		TheGameSignals.GameSaved.Dispatch ();
		this.SaveManager.SaveSlot (slotNumber);

	}

	bool shouldTakeScreenShotOnSlot ()
	{
		bool takeScreenShot = new CameraValidator().isValidCamera();

		return takeScreenShot;
	}
	
	
	/// <summary>
	/// Nothing is saved while in the starting level; the file is resolved without a screenshot and
	/// any image data is cleared before writing.
	/// </summary>
	public void SaveAutoSave ()
	{
		
		if (LevelNames.IsStartingLevel ())
			return;
		
		
		AutoSavePersister.PersistedObj = resolveSaveFile();
		AutoSavePersister.PersistedObj.TheSaveMetadata.Screenshot.ClearImageData();
		AutoSavePersister.SaveTheObj ();
	}
	
	public void SaveInputs ()
	{
		TheInputActionPersister.Save ();
		InputPersister.SaveTheObj ();
	}
	
	public void SaveOptions ()
	{
		TheOptionsActionPersister.Save ();
		TheOptionsSavePersister.SaveTheObj ();
	}
	
	public void PrepSessionForSaving ()
	{
		TheSceneActionPersister.Save ();
	}
	
	/// <summary>
	/// Stores the player's initial state as an int on the target level's save in the session file,
	/// then saves scene actions.
	/// </summary>
	public void PrepForLevelChange (Levels levelChangingTo, PlayerLevelState initialPlayerState)
	{
		
		var levelSave = Session.TheFile.GetLevel (levelChangingTo);
		
		
		levelSave.Player.PlayerLevelState = (int)initialPlayerState;
		
		PrepSessionForSaving ();
	}
	
	
	
	/// <summary>
	/// During a snapped session the file comes from the snap manager, otherwise from the session;
	/// both get the same camera and screenshot flag.
	/// </summary>
	FileSave resolveSaveFile (bool takeScreenShot = false)
	{
		
		if (SnapSave.IsInSnappedSession ()) {
			return SnapSave.GetUpdatedSnapFile (screenShotCamera, takeScreenShot);
		}
		
		return Session.GetUpdatedSessionFile (screenShotCamera, takeScreenShot);
	}

	/// <summary>
	/// Driven by the background Update signal bound in OnConstruct.
	/// </summary>
	public void Update ()
	{
        TheOptionsSavePersister.Update();
        InputPersister.Update();
		SaveManager.Update ();
		AutoSavePersister.Update ();
	}
	
	
	/// <summary>
	/// When the main camera is named PovCamEffects and a RoverCameraId exists, screenshots use that
	/// object's camera; otherwise the main camera, which may be null.
	/// </summary>
	Camera screenShotCamera {
		get{
			
			
			
			if (Camera.main != null && Camera.main.name == "PovCamEffects" && Finder.FindMe<RoverCameraId>() != null) {
				
				return Finder.FindMe<RoverCameraId>().GetComponent<Camera>(); 
				
			}
			
			return Camera.main;
			
		}
		
	}
	
	
	public void LoadPersistAsync ()
	{
		GameSessionController.runCoroutine(runLoadPersistAsync());
	}

	/// <summary>
	/// Coroutines need a MonoBehaviour, so this one borrows the scene's SceneLoaderBootstrap;
	/// without one the routine never starts and nothing loads.
	/// </summary>
	static void runCoroutine (IEnumerator run)
	{
		 SceneLoaderBootstrap bootstrap = GameObject.FindObjectOfType<SceneLoaderBootstrap>();
		if(bootstrap != null)
		{
			bootstrap.StartCoroutine(run);
		}

	}

	/// <summary>
	/// Each load is followed by a wait for the end of the frame, spreading the work over several
	/// frames while the saving icon shows.
	/// </summary>
	IEnumerator runLoadPersistAsync ()
	{
		TheSavingGui.RequestSavingIcon (this);
		
		
		yield return new WaitForEndOfFrame();
		
		TheOptionsSavePersister.AsyncLoad ();
		yield return new WaitForEndOfFrame();
		
		
		InputPersister.AsyncLoad ();
		yield return new WaitForEndOfFrame();
		
		
		SaveManager.AsyncLoadSlots ();
		yield return new WaitForEndOfFrame();
		
		
		AutoSavePersister.AsyncLoad ();
		yield return new WaitForEndOfFrame ();
		
		onLoadComplete ();

		yield return new WaitForEndOfFrame ();
		
		TheSavingGui.FinisedWithSavingIcon (this);
		
		// OnLoadComplete is dispatched only once the saving GUI stops reporting busy.
		while (TheSavingGui.IsBusy) {
				yield return new WaitForEndOfFrame ();
		}
		
		
		TheSavingGui.OnLoadComplete.Dispatch();
	}
}


/// <summary>
/// Rejects only the intro case: the InsideImperialise level while the main camera is the intro
/// dialogue's planets camera.
/// </summary>
class CameraValidator
{
    public bool isValidCamera ()
	{
		return !isIntroCamera ();
	}
	
	bool isEndingCamera ()
	{
		return LevelNames.Is(Levels.IpodMinigame);
	}
	
	bool isIntroCamera ()
	{
		return LevelNames.Is(Levels.InsideImperialise) && Camera.main == Finder.FindMe<StartIntroDialogue> ().planetsCamera;
	}
}
