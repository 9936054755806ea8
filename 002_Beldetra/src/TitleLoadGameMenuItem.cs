/*
 * Base title-menu item that takes the player from the menu into a level. After sign-in gating,
 * OnSubmit locks the current user, waits a frame and asks for confirmation. Confirming hides the
 * menu, stops start-up autosave and runs StartGame. StartGame creates a fresh save when IsNewGame
 * is true, waits for the menu exit transition, calls LoadGame and waits for the scene loader. It
 * then triggers the planets animation and activates the level near the animation's end. IsNewGame,
 * LoadGame, OnSubmit and GetUserConfirmation are virtual hooks.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Xml.Serialization;
using System.Collections.Generic;
using Beldetra.UI;
using UnityEngine.EventSystems;
using Beldetra.Story;
using Beldetra.Loader;
using Calratec;
using Calratec.Extensions;

public class TitleLoadGameMenuItem : TitleScreenMenuItem 
{	
   
	[Inject]
	public ISceneLoader TheLevelLoader { get; set; } 

	[Inject]
	public Beldetra.Story.Model.IStoryManager StoryManager{ get; set; }

	[Inject]
	public GameSessionController TheGameSessionController { get; set; }

	[Inject]
	public GameSession Session { get; set; }

	[Inject]
	public UserHandler UserHandler { get; set; }

	[Inject]
	public SavingGUI SaveGUI { get; set; }

	[Inject]
	public GameSaveStateHandler SaveStateHandler { get; set; }

	public Animator planets;

	/// <summary>
	/// Set false by SetMenuUp and true by the MenuUpFinished signal; StartGame polls it.
	/// </summary>
	private bool _menuUpFinished = false;

	protected SignalHandler _goBackSignalHandler = new SignalHandler();

	protected virtual bool IsNewGame
	{
		get 
		{
			return false;
		}
	}
    
    /// <summary>
    /// Empty here; StartGame calls it after the menu transition and then waits until the loader
    /// reports LoadingComplete.
    /// </summary>
    protected virtual void LoadGame()
    {
        
    }

    protected virtual void OnSubmit()
    {
        StartCoroutine(PrepareForLoad());
    }

    protected void SignInAndContinue()
    {
        SetMenuToDisabled();

        if (UserHandler.HasEngagedUser || UserHandler.AllowContinueWithNoSignedInUser)
        {
            OnSubmit();
        }
        else
        {
            UserHandler.RequestSignIn();
            UserHandler.OnSignInComplete.AddListener(SignInComplete);
        }
    }

    private void SignInComplete()
    {
        UserHandler.OnSignInComplete.RemoveListener(SignInComplete);
		
		if (UserHandler.HasEngagedUser)
        {
            OnSubmit();
        }
        else
        {
            SetMenuToEnabled();
            Debug.Log("Start Game cancelled as no user signed in");
        }
    }

	public override void ApplyChanges ()
	{

        // SetMenuUp runs before StartGame, so the flag is already reset to false when StartGame
        // first checks it.
        SetMenuUp();
        SaveStateHandler.StopAutoSaveOnStartUp();
        StartCoroutine(StartGame());
	}

	public override void Reset()
	{
		base.Reset();

		_goBackSignalHandler.RemoveAll();
		UserHandler.UnlockCurrentUser();
		SetMenuToEnabled();
	}

	protected IEnumerator PrepareForLoad()
	{
		// Reset releases this lock through UnlockCurrentUser.
		UserHandler.LockCurrentUser();

		yield return null;

		GetUserConfirmation();
	}

	protected virtual void GetUserConfirmation()
	{
		ApplyChanges();
	}

	protected IEnumerator StartGame()
	{	
		// Paired with FinisedWithSavingIcon after LoadGame, both passing this item as owner.
		SaveGUI.RequestSavingIcon(this);

		_goBackSignalHandler.RemoveAll();

		if (IsNewGame)
        {

			Session.TheFile = new FileSave();

			var startingLevel = Beldetra.Loader.Levels.InsideImperialise.ToDescription();

			var level1 =  Session.TheFile.GetLevel(startingLevel);
			level1.Player.PlayerLevelState = (int)InsideImperialisePlayerStates.Start;
			
            TheGameSessionController.PrepSessionForSaving();
        }


		while(!_menuUpFinished)
		{
			yield return null;
		}

		//start loading scene now that menu has transitioned out
		LoadGame();

		SaveGUI.FinisedWithSavingIcon(this);

		while(!TheLevelLoader.LoadingComplete())
		{
			yield return null;
		}

		//GANKY: Play our trigger
		planets.SetTrigger("go");

		while(!IsReadyToActivate())
		{
			yield return null;
		}

		TheLevelLoader.SetTransitionColor(Color.white);
		TheLevelLoader.ActivateLevel();
		
	}

	private bool IsReadyToActivate()
	{
		//GANKY: Check if the animation is playing our transition animation and is nearly finished
		var current = planets.GetCurrentAnimatorStateInfo(0);
		// Ready once layer 0 is in the menu_to_intro state and more than 90% through it; for a
		// 2-second clip that is after 1.8 seconds.
		return current.IsName("menu_to_intro") && planets.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.9f;
	}

	protected void SetMenuToDisabled()
	{
		TitleSignals.DisableMenu.Dispatch();
	}

	protected void SetMenuToEnabled()
	{
		TitleSignals.EnableMenu.Dispatch();
	}

	private void SetMenuUp()
    {
		// The listener and the flag are set before HideMenu dispatches, so a MenuUpFinished raised
		// in response is not missed.
		TitleSignals.MenuUpFinished.AddListener(MenuUpFinished);
		_menuUpFinished = false;
        TitleSignals.HideMenu.Dispatch();
    }

	private void MenuUpFinished()
	{
		TitleSignals.MenuUpFinished.RemoveListener(MenuUpFinished);
		_menuUpFinished = true;
	}
}
