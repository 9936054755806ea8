/*
 * Keeps a static table of which asset bundles each level needs and swaps bundles in and out as
 * levels change. Initialize builds the table once. LoadSharedBundles then loads the bundles every
 * level uses. LoadSceneBundles runs as a coroutine on each level change: it unloads loaded bundles
 * the next level does not list and loads the ones it lacks. The static _loadedBundles list and
 * _currentScene carry state between calls, so each load is compared with the one before it.
 */
using System.Collections.Generic;
using System.Linq;
using Calratec.Extensions;
using Beldetra.Loader;
using UnityEngine;

using AssetBundles;

namespace Beldetra.SceneLoader.AssetBundles
{
	public class BeldetraBundleManager
	{
		/// <summary>
		/// One entry per declared level; a level missing here makes GetSceneBundle log an error and
		/// return null.
		/// </summary>
		private static readonly Dictionary<Levels, CalratecSceneBundle> _scenes = new Dictionary<Levels, CalratecSceneBundle>();
		/// <summary>
		/// These are never entered in _loadedBundles, so LoadSceneBundles never unloads them.
		/// </summary>
		private static readonly List<CalratecBundleDependency> _sharedBundles = new List<CalratecBundleDependency>();
		/// <summary>
		/// Scene bundles currently requested; an entry is added before its load has finished.
		/// </summary>
		private static readonly List<CalratecBundleDependency> _loadedBundles = new List<CalratecBundleDependency>();
		private static CalratecSceneBundle _currentScene = null;

		/// <summary>
		/// Protected, so outside code gets the instance only through Initialize.
		/// </summary>
		protected BeldetraBundleManager()
		{
		}

		public static BeldetraBundleManager Instance { get; private set; }

		public static void Initialize()
		{
			// Guards the one-time setup: a second call returns early, so the _scenes.Add calls
			// below never meet a duplicate key.
			if ( Instance == null )
				Instance = new BeldetraBundleManager();
			else
				return;

			// Each dependency object is created once and shared by several scenes. The unload and
			// skip checks use Contains, which matches these objects by reference, so the sharing
			// is what keeps a bundle loaded across scenes.
			var crew = new CalratecBundleDependency( "crew" );
			var inventory = new CalratecBundleDependency( "inventory" );
			var intro = new CalratecBundleDependency( "intro-scene" );
			var inside = new CalratecBundleDependency( "inside-scene" );
			var cockpit = new CalratecBundleDependency( "cockpit-scene" );
			var ending = new CalratecBundleDependency( "ending-scene" );
			var inv_inside = new CalratecBundleDependency( "inventory-inside" );
			var outside = new CalratecBundleDependency( "outside-scene" );
			var rover = new CalratecBundleDependency( "rover-scene" );

			// Scenes
			var introScene = new CalratecSceneBundle();
			// The title screen gets no dependencies, so switching to it unloads every scene bundle
			// while the shared bundles stay.
			var titleScene = new CalratecSceneBundle();
			var insideScene = new CalratecSceneBundle();
			var outsideScene = new CalratecSceneBundle();
			var cockpitScene = new CalratecSceneBundle();
			var roverScene = new CalratecSceneBundle();
			var ipodScene = new CalratecSceneBundle();


			introScene.AddDependency( intro );

			insideScene.AddDependency( inside );
			insideScene.AddDependency( inv_inside );

			cockpitScene.AddDependency( inside );
			cockpitScene.AddDependency( inv_inside );
			cockpitScene.AddDependency( cockpit );

			ipodScene.AddDependency( ending );
			ipodScene.AddDependency( outside );

			outsideScene.AddDependency( outside );
			outsideScene.AddDependency( rover );

			roverScene.AddDependency( outside );
			roverScene.AddDependency( rover );

			// Legg til alle bundles i shared.
			_sharedBundles.Add( crew );
			_sharedBundles.Add( inventory );

			// Legg til alle scener.
			_scenes.Add( Levels.Intro, introScene );
			_scenes.Add( Levels.TitleScreen, titleScene );
			_scenes.Add( Levels.InsideImperialise, insideScene );
			_scenes.Add( Levels.OutsideImperialise, outsideScene );
			_scenes.Add( Levels.CockpitSimulator, cockpitScene );
			_scenes.Add( Levels.RoverMiniGame, roverScene );
			_scenes.Add( Levels.IpodMinigame, ipodScene );

		}

		public static System.Collections.IEnumerator LoadSharedBundles()
		{
			foreach (var bundle in _sharedBundles)
			{
				yield return bundle.LoadDependency();
			}
		}

		public static System.Collections.IEnumerator LoadSceneBundles(Levels newScene) {
			var nextScene = GetSceneBundle( newScene );
			
			if ( _currentScene != null )
			{
				// Unload currentScene
				var bundlesToUnload = new List<CalratecBundleDependency>();

				foreach (var bundle in _loadedBundles)
				{
					// Example: going from the inside scene to the cockpit scene keeps inside and
					// inventory-inside loaded and unloads nothing; going on to the title screen
					// unloads all three.
					if ( !nextScene.Dependencies.Contains( bundle ) )
					{
						bundlesToUnload.Add( bundle );
					}
				}

				// Unloading happens in a second pass because removing from _loadedBundles while
				// iterating it would break the enumerator.
				foreach (var bundle in bundlesToUnload)
				{
					_loadedBundles.Remove( bundle );
					bundle.UnloadDependency();
				}
			}

			_currentScene = nextScene;

			if ( _currentScene == null )
			{
				Debug.LogError( "Could not load dependencies for: " + newScene.ToDescription() );
				yield break;
			}

			// Load bundles for scene
			foreach (var dependency in _currentScene.Dependencies)
			{
				// Skips bundles kept from the previous level; only new ones are requested, one
				// after another.
				if ( _loadedBundles.Contains( dependency ) )
					continue;

				_loadedBundles.Add( dependency );
                
				float startTime = Time.realtimeSinceStartup;
				var request = dependency.LoadDependency();
				
				// Polls once per frame until this bundle reports done before starting the next
				// request.
				while ( !request.IsDone() )
				    yield return null;
			}
		}

		protected static CalratecSceneBundle GetSceneBundle(Levels level) {
			CalratecSceneBundle scene = null;
			if ( _scenes.ContainsKey( level ) ) {
				_scenes.TryGetValue( level, out scene );
            }
            else {
				Debug.LogError( "Tried to get bundles for scene " + level.ToDescription() + " but it has not been declared" );
			}
			return scene;
		}
	}
}
