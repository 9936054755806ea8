/*
 * The base class for platform user handling. It declares the signals, lifecycle methods and
 * sign-in queries that concrete handlers implement. Only Validate and the default SessionUsername
 * have bodies here.
 */
using strange.extensions.signal.impl;
using System;

public abstract class UserHandler
{
	public Signal OnSignOutComplete = new Signal();
	public Signal OnSignInComplete = new Signal();
	public Signal OnSessionUserSignOut = new Signal();
	public Signal OnSessionUserSignIn = new Signal();
	public Signal OnLegalSessionUserChange = new Signal();
	public Signal OnReadyToLoad = new Signal();
	public Signal OnUserConfirmedSignIn = new Signal();
	public Signal OnUserInfoChanged = new Signal();

	/// <summary>
	/// This is a plain auto-property in the base class. XboxUserHandler overrides it to be true
	/// only while no session user is locked, and ignores writes.
	/// </summary>
	public virtual bool IsLegalChangeAllowed { get; set; }

	/// <summary>
	/// The callback runs immediately when the session user is signed in. Otherwise only a sign-in
	/// request is made, and the callback is dropped rather than run afterwards.
	/// </summary>
	public void Validate(Action onValidated)
	{
		if (IsSessionUserSignedIn())
		{
			onValidated();
		}
		else
		{
			RequestSignIn();
		}
	}

	public virtual string SessionUsername
	{
		get
		{
			return "Guest";
		}
	}

	public abstract bool AllowContinueWithNoSignedInUser { get; }

	// Is there an engaged Xbox user?
	public abstract bool HasEngagedUser { get; }

	/// <summary>
	/// XboxUserHandler returns null from this for every type.
	/// </summary>
	public abstract TUserType GetEngagedUser<TUserType>() where TUserType : class;

	// Sign in the user
	public abstract void RequestSignIn();

	// Query whether the playing user is signed in
	public abstract bool IsSessionUserSignedIn();

	public abstract void Init();

	public abstract void PostInit();

	public abstract void Terminate();

	public abstract void Update();

	public abstract void LockCurrentUser();

	public abstract void UnlockCurrentUser();

	public abstract void SwitchToActiveControllerUser();

	public abstract string GetEngagedUserDisplayName();
}
