/*
 * Opens the options submenu from the title menu. A submit while the menu is enabled disables the
 * menu. It then continues at once if a user is engaged or none is required; otherwise it requests
 * sign-in and waits for the completion event. Continuing hides the title menu and watches for
 * session-user changes, then after one second shows the submenu and listens for GoBack. Going back
 * hides the submenu, restores selection and re-enables the menu a second later.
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


public class Options : TitleScreenMenuItem 
{
    [Inject]
    public UserHandler UserHandler { get; set; }

    public Animator menu;

    public SubMenu _optionMenu;

    private float time = 0;

	public override void Submit()
	{
		if(submitEnabled)
		{
			SignInAndContinue ();
		}
	}

	/// <summary>
	/// StopAllCoroutines drops any SelectOptions still waiting from an earlier return, which would
	/// otherwise re-enable the menu while options are opening.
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
		
		if(UserHandler.HasEngagedUser || UserHandler.AllowContinueWithNoSignedInUser)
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
		// Removed first so each sign-in request is answered once.
		UserHandler.OnSignInComplete.RemoveListener(SignInComplete);
		
		if(UserHandler.HasEngagedUser)
		{
			OnSubmitConfirmed();
		}
		else
		{
			SetMenuToEnabled();
			
			Debug.Log("Options cancelled as no user signed in");
		}
	}

	private IEnumerator ShowOptionMenu()
	{
		yield return new WaitForSeconds(1);

		_optionMenu.Visible = true;

		// Subscribed only after the submenu is visible, so a back press during the one-second
		// delay does nothing here.
		menuSignals.GoBack.AddListener(ReturnFromOptions);
	}

	private void ReturnFromOptions()
	{
		menuSignals.GoBack.RemoveListener(ReturnFromOptions);
		
		_optionMenu.Visible = false;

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

	/// <summary>
	/// A user change while options are open is treated as a back press, which runs
	/// ReturnFromOptions.
	/// </summary>
	private void OnUserChanged()
	{
		menuSignals.GoBack.Dispatch();
	}
}
