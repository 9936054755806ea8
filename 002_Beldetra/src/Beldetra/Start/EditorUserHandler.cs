/*
 * User handler for setups with no sign-in: it reports no engaged user, always treats the session
 * user as signed in, and lets play continue without one. After injection, Init subscribes its
 * handler to OnLegalSessionUserChange. PostInit fires that signal on the starting level, and the
 * handler then waits about three seconds before it dispatches OnReadyToLoad.
 */
using System.Collections;
using Beldetra;
using strange.extensions.injector.api;
using strange.extensions.signal.api;
using strange.extensions.signal.impl;
using UnityEngine;

namespace Beldetra.Start
{
	class EditorUserHandler : UserHandler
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
        private void onLegalSessionUserChange()
	    {
	        Debug.Log("Sign In Change");
	        if (Loader.LevelNames.IsStartingLevel())
	        {
                // Needs an active MonoBehaviour in the scene to host the coroutine; mono finds and
                // caches the first one.
                mono.StartCoroutine(runCreateConnectedStorage());
	        }
        }

	    private IEnumerator runCreateConnectedStorage()
	    {
	        float time = 0;
	        // Adds each frame's time once per frame until the sum reaches three seconds, e.g.
	        // about 180 frames at 60 fps.
	        while (time < 3f)
	        {
	            time += Time.deltaTime;
	            yield return new WaitForEndOfFrame();
	        }

	        // On the initialize level, the dispatch is pushed one frame later through
	        // runDelayReadyToLoad.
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
	        // The search runs only on first use; later calls reuse the cached object.
	        get { return _mono ?? (_mono = Object.FindObjectOfType<MonoBehaviour>()); }
	    }

	    private IEnumerator runDelayReadyToLoad()
	    {
            yield return new WaitForEndOfFrame();
            OnReadyToLoad.Dispatch();
	    }
    }
}
