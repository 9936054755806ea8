/*
 * User handler that signs in through Unity's Social API after activating the Google Play Games
 * platform, and otherwise follows the same ready-to-load flow as the editor handler. Init
 * subscribes onLegalSessionUserChange and starts authentication. A successful callback marks an
 * engaged user and requests the achievement list, which is only logged. PostInit fires
 * OnLegalSessionUserChange on the starting level, and the handler waits about three seconds before
 * it dispatches OnReadyToLoad.
 */
using System.Collections;
using GooglePlayGames;
using Beldetra;
using strange.extensions.injector.api;
using strange.extensions.signal.api;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace Beldetra.Start
{
    internal class IOSUserHandler : UserHandler
	{
	    [Inject] public SignalHandler TheSignalHandler { get; set; }

	    /// <summary>
	    /// Starts false and is set true only by a successful authentication callback; nothing in
	    /// this class sets it back.
	    /// </summary>
	    private bool _hasEngagedUser = false;
	    public override bool HasEngagedUser => _hasEngagedUser;
	    public override bool AllowContinueWithNoSignedInUser => true;

	    public override TUserType GetEngagedUser<TUserType>()
	    {
	        return null;
	    }

	    public override void RequestSignIn()
	    {}

	    public override bool IsSessionUserSignedIn()
	    {
	        return true;
	    }

	    [PostConstruct]
        public override void Init()
	    {
	        TheSignalHandler.AddActionToSignal(onLegalSessionUserChange, OnLegalSessionUserChange);


	        // Activate the Google Play Games platform
	        PlayGamesPlatform.Activate ();
	        // Authenticate reports its result later through ProcessAuthentication, so
	        // HasEngagedUser can still be false when PostInit runs.
	        Social.localUser.Authenticate (ProcessAuthentication);
        }

	    private void ProcessAuthentication (bool success)
	    {
	        if (success) 
	        {
                _hasEngagedUser = true;

	            Debug.Log ("Authenticated, checking achievements");

	            // Request loaded achievements, and register a callback for processing them
	            Social.LoadAchievements (ProcessLoadedAchievements);
	        }
	        else 
	        {
	            Debug.Log ("Failed to authenticate");
	        }
	    }

	    private void ProcessLoadedAchievements (IAchievement[] achievements)
	    {
	        // An empty array only produces an error log, and neither branch stores the
	        // achievements.
	        if (achievements.Length == 0) {
	            Debug.Log ("Error: no achievements found");
	        }
	        else {
	            Debug.Log("Got " + achievements.Length + " achievements");

	        }
	    }

        public override void PostInit()
	    {
            if (Loader.LevelNames.IsStartingLevel())
            {  
                OnLegalSessionUserChange.Dispatch();
            }
	    }

        public override void Terminate()
        {
        }

        public override void Update()
        {
        }

		public override void LockCurrentUser ()
		{	
        }
        
		public override void UnlockCurrentUser ()
		{	
        }

        public override void SwitchToActiveControllerUser()
        {
        }

        public override string GetEngagedUserDisplayName()
	    {
	        return string.Empty;
        }

        MonoBehaviour _mono;
        private void onLegalSessionUserChange()
	    {
	        Debug.Log("Sign In Change");
	        if (Loader.LevelNames.IsStartingLevel())
	        {
                mono.StartCoroutine(runCreateConnectedStorage());
	        }
        }

	    private IEnumerator runCreateConnectedStorage()
	    {
	        float time = 0;
	        // Checks once per frame until the summed frame time reaches three seconds, e.g. 180
	        // frames at 60 fps.
	        while (time < 3f)
	        {
	            time += Time.deltaTime;
	            yield return new WaitForEndOfFrame();
	        }

	        // The initialize level gets one extra frame before the dispatch.
	        if (Loader.LevelNames.IsInitializeLevel())
	        {
	            mono.StartCoroutine(runDelayReadyToLoad());
	        }
	        else
	        {
	            OnReadyToLoad.Dispatch();
	        }
        }

	    public MonoBehaviour mono
	    {
	        // Caches the first MonoBehaviour found; coroutines started on it stop if its
	        // GameObject is deactivated or destroyed.
	        get { return _mono ?? (_mono = Object.FindObjectOfType<MonoBehaviour>()); }
	    }

	    private IEnumerator runDelayReadyToLoad()
	    {
            yield return new WaitForEndOfFrame();
            OnReadyToLoad.Dispatch();
	    }
    }
}
