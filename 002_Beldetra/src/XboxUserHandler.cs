/*
 * Tracks platform users through queues that are drained once per Update. The private event
 * handlers, such as OnUserSignIn, OnSignInCompleteEvent and OnUsersChanged, only queue ids or set
 * flags. Update then refreshes and validates users, looks for new ones, applies a profile switch,
 * resolves sign-ins and then sign-outs, and finally commits the staged engaged user.
 * LockCurrentUser fixes a session user and UnlockCurrentUser releases it. While SessionUserId is
 * -1, engaged-user changes count as legal and raise OnLegalSessionUserChange, which creates
 * connected storage. The base Seam_ hooks report no user.
 */
using InControl;

using System;
using System.Collections.Generic;

using BGLogging.Extensions;

using UnityEngine;

internal class UserSignOut
{
	public int Id;
}

public class XboxUserHandler : UserHandler
{
	[Inject]
	public LordeNor OnScreenLog { get; set; }
	[Inject]
	public Initializer Intializer { get; set; }
	[Inject]
	public XBoxConnectedStorageContainer TheStorageContainer { get; set; }

	/// <summary>
	/// -1 means no user. AddUserSignIn and AddUserSignOut ignore it.
	/// </summary>
	public const int INVALID_USER_ID = -1;

	private bool _isInitialised;
	private bool _hasSignInRequest;
	private bool _signInComplete;
	private bool _validateUser;
	private bool _lookForNewUsers;
	/// <summary>
	/// EngagedUserId changes only in UpdateEngagedUser. SetEngagedUser just stages a value in
	/// _nextEngagedUser.
	/// </summary>
	public int EngagedUserId = INVALID_USER_ID;
	public int SessionUserId = INVALID_USER_ID;

	private string _sessionUsername = "Guest";

	/// <summary>
	/// These are pending ids, without duplicates. They are emptied every time Update resolves them.
	/// </summary>
	List<int> SignIns = new List<int>();
	List<int> SignOuts = new List<int>();

	private bool _sessionUserSignedOut;

	/// <summary>
	/// -1 means no switch is pending. OnUsersChanged stores the latest id, so the last event in a
	/// frame wins.
	/// </summary>
	int profileSwitch = -1;

	private int _nextEngagedUser = INVALID_USER_ID;
	private bool _controllerPairingsChanged;

	private bool _userInfoChanged;

	public override bool HasEngagedUser
	{
		get
		{
			return Seam_HasEngagedUser();
		}
	}

	public override bool AllowContinueWithNoSignedInUser
	{
		get
		{
			//It is an XR requirement that a single signed in user exists, and cannot change.
			return false;
		}
	}

	public override bool IsLegalChangeAllowed
	{
		get
		{
			// For example, after LockCurrentUser sets SessionUserId to 3, this becomes false until
			// UnlockCurrentUser resets it to -1.
			return SessionUserId == INVALID_USER_ID;
		}

		set
		{
			//Do nothing, IsLegalChangeAllowed is not needed in Xbox. No argument provided
		}
	}

	public override string SessionUsername
	{
		get
		{
			return _sessionUsername;
		}
	}

	[Inject]
	public SignalHandler TheSignalHandler { get; set; }

	[PostConstruct]
	public void OnConstruct()
	{
		Init();
	}

	public override void Init()
	{
		_isInitialised = true;

		Seam_SubscribeToEvents();

		// Constrained is handled exactly like suspending.
		TheSignalHandler.AddActionToSignal(OnSuspending, Intializer.OnConstrained);

		TheSignalHandler.AddActionToSignal(OnSuspending, Intializer.OnSuspending);
		TheSignalHandler.AddActionToSignal(OnResuming, Intializer.OnResuming);
		TheSignalHandler.AddActionToSignal(OnResumeFromConstrained, Intializer.OnReturnFromConstrained);

		TheSignalHandler.AddActionToSignal(onLegalSessionUserChange, OnLegalSessionUserChange);

		// A session sign-in creates storage as a returning user, while a legal user change creates
		// it as a new one.
		TheSignalHandler.AddActionToSignal(onSessionUserSignIn, OnSessionUserSignIn);
		TheSignalHandler.AddActionToSignal(onSessionUserSignOut, OnSessionUserSignOut);
	}

	private void onSessionUserSignOut()
	{
	}

	private void onSessionUserSignIn()
	{
		createConnectedStorage(true);
	}

	private void onLegalSessionUserChange()
	{
		createConnectedStorage(false);
	}

	private void createConnectedStorage(bool isReturningUser)
	{
		TheStorageContainer.CreateConnectedStorage(isReturningUser);
	}

	public override void PostInit()
	{
		// This queues the first user for the next Update. With the base seam returning -1, nothing
		// is queued.
		AddUserSignIn(Seam_GetFirstUserId());
	}

	public override void Terminate()
	{
		Seam_UnsubscribeFromEvents();

		Intializer.OnSuspending.RemoveListener(OnSuspending);
		Intializer.OnResuming.RemoveListener(OnResuming);
	}

	public override void Update()
	{
		// Restaging the current id first discards stale staged values. Later steps may overwrite
		// it, and the last staged id is what UpdateEngagedUser commits.
		SetEngagedUser(EngagedUserId);

		// Did the user have to sign in?
		if (_validateUser)
		{
			Seam_RefreshUserList();
			ValidateCurrentUser();
			_validateUser = false;
		}

		if (_controllerPairingsChanged)
		{
			_controllerPairingsChanged = false;
		}

		if (_lookForNewUsers)
		{
			LookForNewUser();
			_lookForNewUsers = false;
		}

		if (_userInfoChanged)
		{
			OnUserInfoChanged.Dispatch();
			_userInfoChanged = false;
		}

		if (profileSwitch != -1)
		{
			// The switch is applied only while no session user is locked or after the session user
			// has signed out. Either way it is consumed.
			if (IsLegalChangeAllowed || _sessionUserSignedOut)
			{
				Debug.Log("Profile Switch => " + profileSwitch);
				SetEngagedUser(profileSwitch);
			}
			profileSwitch = -1;
		}

		// Process the sign-in if there was one
		ResolveUserSignIn();
		// Sign-outs resolve after sign-ins, so a sign-out of the engaged user in the same frame
		// replaces the user just staged.
		ResolveUserSignOut();
		UpdateEngagedUser();

		// This is dispatched after the commit, so listeners see the new EngagedUserId.
		if (_signInComplete)
		{
			OnSignInComplete.Dispatch();
			_signInComplete = false;
		}
	}

	private void updateLog()
	{
	}

	private void AddUserSignIn(int id)
	{
		if (id != INVALID_USER_ID && SignIns.Contains(id) == false)
		{
			SignIns.Add(id);
		}
	}

	private void AddUserSignOut(int id)
	{
		if (id != INVALID_USER_ID && SignOuts.Contains(id) == false)
		{
			SignOuts.Add(id);
		}
	}

	private void ResolveUserSignIn()
	{
		if (SignIns.Count > 0)
		{
			int nextEngagedUser = INVALID_USER_ID;

			// A matching session user wins and stops the loop; otherwise the last id wins. With
			// SignIns [3,5] and session user 3 the result is 3, and with session user 7 it is 5.
			foreach (var signin in SignIns)
			{
				nextEngagedUser = signin;

				if (signin == SessionUserId)
				{
					OnSessionUserSignIn.Dispatch();
					_sessionUserSignedOut = false;

					SetEngagedUser(SessionUserId);
					Debug.Log("ResolveSignIn - Session user sign in: " + nextEngagedUser + "(" + EngagedUserId + ")");
					break;
				}
			}

			// With a locked, still signed-in session user, the only thing staged is the session
			// user from the loop above.
			if (IsLegalChangeAllowed || _sessionUserSignedOut)
			{
				Debug.Log("ResolveSignIn: " + nextEngagedUser + "(" + EngagedUserId + ")");
				SetEngagedUser(nextEngagedUser);
			}
			else
			{
				Debug.Log("ResolveSignIn - no change(" + EngagedUserId + ")");
			}

			SignIns.Clear();
		}
	}

	private void ResolveUserSignOut()
	{
		if (SignOuts.Count > 0)
		{
			bool engagedUserSignedOut = false;

			foreach (var signout in SignOuts)
			{
				// Signing out the locked session user marks it signed out. That opens the gates
				// for later sign-ins and profile switches.
				if (IsLegalChangeAllowed == false && signout == SessionUserId)
				{
					OnSessionUserSignOut.Dispatch();
					_sessionUserSignedOut = true;
				}

				if (signout == EngagedUserId)
				{
					engagedUserSignedOut = true;
				}
			}

			// This checks the staged value, which may already hold this frame's sign-in.
			if (_nextEngagedUser == INVALID_USER_ID || engagedUserSignedOut)
			{
				Debug.Log("ResolveSignOut: " + Seam_GetFirstUserId() + "(" + EngagedUserId + ")");
				// If the signout user was the engaged user or if there is no engaged user at the moment
				// we need to grab another user and use them as the engaged user
				SetEngagedUser(Seam_GetFirstUserId());
			}
			else
			{
				Debug.Log("ResolveSignOut - Engaged user not changed (" + EngagedUserId + ")");
			}

			SignOuts.Clear();
		}
	}

	private void ValidateCurrentUser()
	{
	}

	private void LookForNewUser()
	{
		AddUserSignIn(Seam_GetFirstUserId());
		//looking for a new user means if there was no prior user that a user will be created
	}

	public override void LockCurrentUser()
	{
		if (IsLegalChangeAllowed)
		{
			if (Seam_HasEngagedUser())
			{
				// Locking happens only when an engaged user exists; otherwise the session stays
				// unlocked.
				SessionUserId = EngagedUserId;
				_sessionUsername = Seam_GetEngagedUser_GameDisplayName();
				_sessionUserSignedOut = false;
			}
		}
		else
		{
			Debug.Log("Trying to lock user with session user already locked.");
		}
	}

	public override void UnlockCurrentUser()
	{
		if (IsLegalChangeAllowed == false)
		{
			// Listeners receive this as a session sign-in. That creates returning-user storage and
			// hides EngagedUserSignOutDialog.
			OnSessionUserSignIn.Dispatch();
			_sessionUserSignedOut = false;

			// The comparison must happen before SessionUserId is cleared.
			bool changed = SessionUserId != EngagedUserId;
			SessionUserId = INVALID_USER_ID;
			_sessionUsername = "Guest";

			if (changed)
			{
				// If the engaged user differs from the released session user, this is treated as a
				// legal change, and new-user storage is created.
				OnLegalSessionUserChange.Dispatch();
			}
			else if (HasEngagedUser == false)
			{
				//Keep old logic for safety for now
				SetEngagedUser(Seam_GetFirstUserId());
			}
			else
			{
				// Same user still engaged: only the user info is announced.
				OnUserInfoChanged.Dispatch();
			}
		}
	}

	public override string GetEngagedUserDisplayName()
	{
		return Seam_GetEngagedUser_GameDisplayName();
	}

	public override TUserType GetEngagedUser<TUserType>()
	{
		return null;
	}

	// Sign in the user
	public override void RequestSignIn()
	{
		if (_isInitialised == false)
		{
			LogExtensions.LogWarning("Trying to request sign in before User Handler has initialised");
			return;
		}

		// A pending request lets a resume handler mark the sign-in as complete.
		_hasSignInRequest = true;

		Seam_RequestSignIn();
	}

	private uint GetActiveJoystickId()
	{
		var activeDevice = InputManager.ActiveDevice as XboxOneInputDevice;

		if (activeDevice != null)
		{
			return activeDevice.JoystickId;
		}
		else
		{
			// This returns 0 when the active device is not an XboxOneInputDevice.
			return 0;
		}
	}

	public override void SwitchToActiveControllerUser()
	{
		//Not supported
	}

	// Query whether the playing user is signed in
	public override bool IsSessionUserSignedIn()
	{
		if (_isInitialised == false)
		{
			LogExtensions.LogWarning("Trying to query for signed in user before User Handler has initialised");
			return false;
		}

		// With no locked session user, any state counts as signed in.
		if (IsLegalChangeAllowed)
		{
			return true;
		}
		else
		{
			return Seam_IsSessionUserSignedIn();
		}
	}

	void OnUserSignOut(int id)
	{
		AddUserSignOut(id);
	}

	void OnUserSignIn(int id)
	{
		SignIn(id);
	}

	void OnAppCurrentUserChanged()
	{
	}

	void OnSignInCompleteEvent(int resulttype, int userid)
	{
		SignIn(userid);

		_hasSignInRequest = false;
		// Update dispatches OnSignInComplete on its next run, after the engaged user is committed.
		_signInComplete = true;
	}

	private void SignIn(int userid)
	{
		Debug.Log("XB => SignIn: " + userid);
		AddUserSignIn(userid);
	}

	void OnSignOutStarted(int id, IntPtr deferral)
	{
	}

	void OnUsersChanged(int id, bool wasadded)
	{
		// Only the id is kept; wasadded is ignored.
		profileSwitch = id;
	}

	void OnSuspending()
	{
		//The system has started suspending the Title.
	}

	void OnResuming()
	{
		//The title has resumed from being suspended.
		//This could be a long time after we suspended.
		//Refresh user data and resume any services that
		//were suspended.

		_validateUser = true;
		// This queues the first available user on the next Update.
		_lookForNewUsers = true;

		// A request still pending across suspension is reported as complete after resume.
		if (_hasSignInRequest)
		{
			_signInComplete = true;
			_hasSignInRequest = false;
		}
	}

	void OnResumeFromConstrained()
	{
		//The title has returned from being constrained. Refresh the user
		//because the user may have changed while the app was constrained.

		_validateUser = true;

		if (_hasSignInRequest)
		{
			_signInComplete = true;
			_hasSignInRequest = false;
		}
	}

	private void SetEngagedUser(int id)
	{
		// The id takes effect only when UpdateEngagedUser runs at the end of Update.
		_nextEngagedUser = id;
	}

	private void UpdateEngagedUser()
	{
		if (EngagedUserId != _nextEngagedUser)
		{
			EngagedUserId = _nextEngagedUser;

			// The legal-change signal fires only while no session user is locked.
			if (IsLegalChangeAllowed)
			{
				OnLegalSessionUserChange.Dispatch();
			}
		}
	}

	private void SessionUserSignedOut()
	{
		OnSessionUserSignOut.Dispatch();
	}

	private void UserInfoChanged()
	{
		_userInfoChanged = true;
	}

	protected virtual string Seam_GetEngagedUser_GameDisplayName()
	{
		Debug.Log("GDC => Default return null");
		// A null name becomes SessionUsername on lock.
		return null;
	}

	protected virtual void Seam_RefreshUserList()
	{
	}

	protected virtual int Seam_GetFirstUserId()
	{
		// -1 equals INVALID_USER_ID, so the base handler never queues a user.
		const int UserIndexNone = -1;
		return UserIndexNone;
	}

	protected virtual void Seam_RequestSignIn(uint activeJoystick)
	{
	}

	protected virtual bool Seam_IsSessionUserSignedIn()
	{
		return false;
	}

	protected virtual bool Seam_HasEngagedUser()
	{
		return false;
	}

	protected virtual void Seam_RequestSignIn()
	{
	}

	protected virtual void Seam_SubscribeToEvents()
	{
	}

	protected virtual void Seam_UnsubscribeFromEvents()
	{
	}
}
