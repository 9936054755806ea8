/*
 * Drives the platform services from a view. Each BackgroundGameSignals.Update calls the runner and
 * then the user handler. Startup waits for the initializer before it calls PostInit, and
 * destruction terminates the initializer and the user handler.
 */
using System.Collections;
using System.Collections.Generic;
using Calratec;
using strange.extensions.injector.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Beldetra.Start
{
	public class InitializerView : View
	{
		[Inject] public Initializer TheInitializer { get; set; }
        [Inject] public UserHandler TheUserHandler { get; set; }
        [Inject] public ApiRunner TheRunner { get; set; }
        [Inject] public BackgroundGameSignals TheBackgroundSignals { get; set; }
        [Inject] public SignalHandler TheSignalHandler { get; set; }

        [PostConstruct]
        public void OnConstruct()
        {
            TheSignalHandler.AddActionToSignal(OnUpdate, TheBackgroundSignals.Update);
        }

        private void OnUpdate()
        {
            TheRunner.OnUpdate();
            TheUserHandler.Update();
        }

        protected override void OnStart()
        {
            StartCoroutine(runOnStart());
            
        }

        private IEnumerator runOnStart()
	    {
	        yield return new WaitForSeconds(0.5f);
            yield return new WaitForEndOfFrame();
	        // Startup waits half a second and a frame, polls IsFullyInitialized once per frame,
	        // then waits another half second and frame, so PostInit comes at least about one
	        // second after OnStart.
	        while (!TheInitializer.IsFullyInitialized)
	        {
                yield return new WaitForEndOfFrame();
	        }
            yield return new WaitForSeconds(0.5f);
            yield return new WaitForEndOfFrame();

            TheUserHandler.PostInit();
        }
        
        private void OnDestroy()
        {
            // The null checks let a view destroyed before injection skip Terminate.
            if (TheInitializer != null)
                TheInitializer.Terminate();
            if (TheUserHandler != null)
                TheUserHandler.Terminate();
        }
    }
}
