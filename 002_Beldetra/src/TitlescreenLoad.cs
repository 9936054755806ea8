/*
 * Title-menu entry that opens the load-game submenu. It is interactable only while save storage is
 * ready, valid save data exists and the menu is enabled. A session-user change disables it until
 * the save system's load completes, which recomputes the flag. Submitting goes through sign-in and
 * hides the title menu, and a second later the save menu is set to load mode and shown. GoBack or
 * a user change hides it and re-enables the menu a second after that. OnDestroy unhooks the
 * storage and GoBack listeners.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Calratec.InputManager;
using UnityEngine.EventSystems;
using Beldetra;
using Calratec.Menu;
using System.Xml.Serialization;
using System.Collections.Generic;


public class TitlescreenLoad : TitleScreenMenuItem 
{
    [Inject]
    public UserHandler UserHandler { get; set; }

	[Inject]
	public SaveMenuSignals TheSaveMenuSignals { get; set; }
	
	public Animator menu;

    public SubMenu _loadMenu;

    private float time = 0;

	/// <summary>
	/// While submitEnabled is still false, ShouldBeEnabled is false, so this yields false until
	/// EnableMenu arrives.
	/// </summary>
	[PostConstruct(2)]//after base
	public void OnConstructLoad()
	{
		interactable = SaveGUI.IsStorageReady && ShouldBeEnabled;
		Debug.Log("Init: " + interactable);
		UserHandler.OnLegalSessionUserChange.AddListener(OnStartCreateStorage);
		SaveGUI.OnLoadComplete.AddListener(OnFinishCreateStorage);
	}

	[Inject]
	public GameSessionController TheGameSessionController { get; set; }

	[Inject]
	public SavingGUI SaveGUI { get; set; }

	protected override void OnDestroy()
    {
        base.OnDestroy();

        // Null checks cover destruction before injection has supplied these properties.
        if (UserHandler != null)
        {
            UserHandler.OnLegalSessionUserChange.RemoveListener(OnStartCreateStorage);
        }

        if (SaveGUI != null)
        {
            SaveGUI.OnLoadComplete.RemoveListener(OnFinishCreateStorage);
        }

        if (menuSignals != null)
        {
            menuSignals.GoBack.RemoveListener(ReturnFromLoad);
        }
    }

    /// <summary>
    /// Requires valid save data as well as an enabled menu; with no saves, submitting does nothing
    /// even when the menu is enabled.
    /// </summary>
    public override void Submit()
    {
        if (ShouldBeEnabled)
        {
            SignInAndContinue();
        }
    }

    /// <summary>
    /// StopAllCoroutines cancels any SelectOptions still waiting from an earlier return, which
    /// would otherwise re-enable the menu as the load menu opens.
    /// </summary>
    private void OnSubmitConfirmed()
    {
        SetMenuUp();

        //cleanup
        StopAllCoroutines();
        StartCoroutine(ShowOptionMenu());
    }

    private void SignInAndContinue()
    {
        SetMenuToDisabled();

        if (UserHandler.HasEngagedUser || UserHandler.AllowContinueWithNoSignedInUser)
        {
            OnSubmitConfirmed();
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
            OnSubmitConfirmed();
        }
        else
        {
            SetMenuToEnabled();
        }
    }

    private IEnumerator ShowOptionMenu()
    {
        yield return new WaitForSeconds(1);

		// Load mode is set before the menu becomes visible, so it appears already in that mode.
		TheSaveMenuSignals.SetMenuToLoad.Dispatch();

        _loadMenu.Visible = true;

        menuSignals.GoBack.AddListener(ReturnFromLoad);
    }

    private void ReturnFromLoad()
    {
        menuSignals.GoBack.RemoveListener(ReturnFromLoad);

        _loadMenu.Visible = false;

        menuSignals.SetSelectedGameObject.Dispatch(gameObject);
        menu.SetBool("MenuUp", true);

        UserHandler.OnLegalSessionUserChange.RemoveListener(OnUserChanged);
        
        StartCoroutine(SelectOptions());
    }

    private IEnumerator SelectOptions()
    {
        yield return new WaitForSeconds(1);

        TitleSignals.EnableMenu.Dispatch();
        menuSignals.SetSelectedGameObject.Dispatch(gameObject);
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
        TitleSignals.HideMenu.Dispatch();

        UserHandler.OnLegalSessionUserChange.AddListener(OnUserChanged);
    }

    private void OnUserChanged()
    {
        menuSignals.GoBack.Dispatch();
    }
	
	/// <summary>
	/// Asks the session controller on every read; nothing is cached.
	/// </summary>
	private bool HasSaveGameData
	{
		get
		{
			return TheGameSessionController.HasValidSaveData();
		}
	}
	
	private bool ShouldBeEnabled
	{
		get
		{
			return HasSaveGameData &&  submitEnabled;
		}
	}
	
	private void OnStartCreateStorage()
	{
		interactable = false;
	}
	
	private void OnFinishCreateStorage()
	{
		interactable = ShouldBeEnabled;
	}
	
	/// <summary>
	/// Does not call the base version: it adds the storage-ready check to interactable and calls
	/// Select directly. For example, storage ready plus saves present after EnableMenu gives true;
	/// if any of the three is false, it gives false.
	/// </summary>
	protected override void OnMenuEnabledChanged()
	{
		if(HasSaveGameData)
			Debug.Log("Loading enabled: " + gameObject, this);
		else
			Debug.Log("No Saved Game Data. Loading disabled: " + gameObject, this);		
		
		interactable = SaveGUI.IsStorageReady && ShouldBeEnabled;
		
		if(EventSystem.current != null)
		{
			if(EventSystem.current.currentSelectedGameObject != null && 
			   EventSystem.current.currentSelectedGameObject.GetHashCode() == gameObject.GetHashCode()
			   )
			{
				Select();
			}
		}
	}
}
