/*
 * Exposes scene loading through ISceneLoader by forwarding each call to the injected
 * LoadingScreen. SceneLoaderContext binds it as a cross-context singleton, so every context shares
 * one loader.
 */
using Calratec.Audio;
using Beldetra;
using Beldetra.Loader;

using UnityEngine;

namespace Calratec
{
	public class SceneLoader : ISceneLoader
	{
		[Inject]
		public LoadingScreen LoadingScreenMono { get; set; }

		public bool LoadInProgress()
		{
			return LoadingScreenMono.LoadInProgress();
		}

		public bool LoadingComplete()
		{
			return LoadingScreenMono.LoadingComplete();
		}

		public void Load(Levels newSceneName)
		{
			LoadingScreenMono.Load( newSceneName );
		}

		public void Load(LoadingOptions options)
		{
			LoadingScreenMono.Load( options );
		}

		public void SetTransitionColor(Color color)
		{
			LoadingScreenMono.SetTransitionColor( color );
		}

		public void ConfirmActivation()
		{
			LoadingScreenMono.ConfirmActivation();
		}

		public void ActivateLevel()
		{
			LoadingScreenMono.ActivateLevel();
		}

		public void ShowBlackScreen()
		{
			// Sets the fader directly, leaving the icon and text as they are.
			LoadingScreenMono._blackScreen.Visible = true;
		}

		public void HideLoadingScreen()
		{
			LoadingScreenMono.HideLoadingScreen();
			// Puts the time scale back to 1 along with hiding the screen.
			Time.timeScale = 1;
		}
	}

	public class SceneLoaderSignals
	{
		/// <summary>
		/// Bound as a cross-context singleton, so every context receives the same signal objects.
		/// </summary>
		public strange.extensions.signal.impl.Signal LoadingComplete = new strange.extensions.signal.impl.Signal();
		public strange.extensions.signal.impl.Signal ActivateOnComplete = new strange.extensions.signal.impl.Signal();
	}
}
