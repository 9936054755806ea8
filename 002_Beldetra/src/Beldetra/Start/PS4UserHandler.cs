/*
 * User handler that reports no engaged user, treats the session user as signed in and allows play
 * without one. Init subscribes onLegalSessionUserChange, and PostInit fires that signal on the
 * starting level. The handler dispatches OnReadyToLoad at once, or on the initialize level waits
 * until the level check stops passing.
 */
using System.Collections;
using Beldetra;
using strange.extensions.injector.api;
using strange.extensions.signal.api;
using strange.extensions.signal.impl;
using UnityEngine;

namespace Beldetra.Start
{
    internal class PS4UserHandler : UserHandler
	{
	    [Inject] public SignalHandler TheSignalHandler { get; set; }

	    public override bool HasEngagedUser
	    {
            get { return false;}
	    }

	    public override bool AllowContinueWithNoSignedInUser
	    {
	        get { return true; }
	    }

	    public override TUserType GetEngagedUser<TUserType>()
	    {
	        return null;
	    }

	    public override void RequestSignIn()
	    {
	    }

	    public override bool IsSessionUserSignedIn()
	    {
	        return true;
	    }

	    [PostConstruct]
        public override void Init()
	    {
	        TheSignalHandler.AddActionToSignal(onLegalSessionUserChange, OnLegalSessionUserChange);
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
        public MonoBehaviour mono
	    {
	        get { return _mono ?? (_mono = Object.FindObjectOfType<MonoBehaviour>()); }
	    }

        private void onLegalSessionUserChange()
	    {
	        Debug.Log("Sign In Change");
	        // Unlike the editor and iOS handlers, this path has no three-second delay and no
	        // starting-level check.
	        if (Loader.LevelNames.IsInitializeLevel())
	        {
	            mono.StartCoroutine(runDelayReadyToLoad());
	        }
	        else
	        {
	            OnReadyToLoad.Dispatch();
	        }
        }

	    private IEnumerator runDelayReadyToLoad()
	    {
	        // Polls once per frame, so the dispatch lands at the first end of frame after the
	        // initialize level is left; if it is never left, OnReadyToLoad never fires.
	        while (Loader.LevelNames.IsInitializeLevel())
	        {
	            yield return new WaitForEndOfFrame();
	        }
	        OnReadyToLoad.Dispatch();
        }
    }
}
