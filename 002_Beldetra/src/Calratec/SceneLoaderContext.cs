/*
 * Boots the persistent scene-loading context. The first SceneLoaderBootstrap becomes the static
 * instance, survives scene loads and creates a SceneLoaderContext. That context's bindings make
 * the loader, loading screen, audio and pause types available to other contexts. A bootstrap found
 * in a later scene hides the existing one's loading screen and destroys itself. Each frame the
 * instance dispatches the background Update and LateUpdate signals.
 */
using strange.extensions.command.api;
using Beldetra.AudioSystem;
using Beldetra.Start;
using Calratec.Audio;
using Calratec.Scripts;
using UnityEngine;

namespace Calratec
{
	public class SceneLoaderBootstrap : strange.extensions.context.impl.ContextView
	{
		[Inject]
		public ISceneLoader SceneLoader { get; set; }

		[Inject]
		public BackgroundGameSignals TheBackgroundSignals { get; set; }

		[Inject]
		public SignalHandler TheSignalHandler { get; set; }

		private static SceneLoaderBootstrap instance;
		public static SceneLoaderBootstrap Instance { get { return instance; } }

		private void Awake()
		{
			Init();
		}
		
		private void Init()
		{
			// A second bootstrap defers to the existing one: it hides that one's loading screen
			// and destroys its own object before any context is built.
			if (Instance != null  && Instance != this)
			{
				Instance.SceneLoader.HideLoadingScreen();

				Destroy(this.gameObject);
				return;
			}

			// The instance is set before the context is created, so later copies already meet the
			// guard above.
			instance = this;

			InitializerBindingsMapper.AddInitializer(gameObject);
			context = new SceneLoaderContext(this);
			DontDestroyOnLoad(this.gameObject);
		}

		private void Update()
		{
			TheBackgroundSignals.Update.Dispatch();
		}

		private void LateUpdate()
		{
			TheBackgroundSignals.LateUpdate.Dispatch();
		}

		private void OnApplicationQuit()
		{
			if ( TheBackgroundSignals != null )
			{
				TheBackgroundSignals.OnApplicationQuit.Dispatch();
			}

			if ( TheSignalHandler != null )
			{
				TheSignalHandler.RemoveAll();
			}
		}
	}

	public class SceneLoaderContext : SignalContext
	{
		public SceneLoaderContext(MonoBehaviour contextView) : base(contextView)
		{
		}
		
		protected override void mapBindings()
		{
			// Base bindings come first, then the mapper classes, then this context's own
			// cross-context bindings.
			base.mapBindings();

			new InitializerBindingsMapper(injectionBinder).ResolveBindings();
			new ApiBindingsMapper(injectionBinder).ResolveBindings();
			new PersistenceBindingMapper(injectionBinder).ResolveBindings();

			injectionBinder.Bind<SceneLoaderSignals>().ToSingleton().CrossContext();
			// Requires a child named LoadingScreen under the context view; the existing component
			// is bound as a value, not created.
			injectionBinder.Bind<LoadingScreen>().ToValue(Find("LoadingScreen").GetComponent<LoadingScreen>()).CrossContext();
			injectionBinder.Bind<ISceneLoader>().To<SceneLoader>().ToSingleton().CrossContext();
			injectionBinder.Bind<AudioSignals>().ToSingleton().CrossContext();
			injectionBinder.Bind<IAudioSystem>().To<AudioSystemImpl>().ToSingleton().CrossContext();
			injectionBinder.Bind<PauseGame>().ToSingleton().CrossContext();
			injectionBinder.Bind<UnpauseGame>().ToSingleton().CrossContext();
		}

		GameObject Find(string name)
		{
			// contextView is cast to GameObject, and the name is looked up among its transform's
			// children.
			return ((GameObject)contextView).transform.FindChild(name).gameObject;
		}
	}
}
