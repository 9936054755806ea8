using System;
using System.IO;
using Calratec;
using Player;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Beldetra.Tests
{
	/// <summary>
	/// Starts the game as the player does: a fresh engine, the PlayerPrefs file in a folder of the
	/// test's own, the scenes registered, and the scene loaded; then runs its frames.
	/// </summary>
	public static class Game
	{
		public static void Reset()
		{
			string folder = Path.Combine(Path.GetTempPath(), "beldetra-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			Environment.SetEnvironmentVariable("BELDETRA_PERSISTENT_DATA", folder);
			Leave();
			EngineHost.Reset();
			Scenes.Register();
		}

		/// <summary>
		/// Leaves the scene a test ran in as a scene change does, its objects destroyed with their
		/// OnDestroy, so that nothing of it goes on listening to the game's static signals.
		/// </summary>
		static void Leave()
		{
			if (SceneManager.GetActiveScene().name != null)
			{
				EngineHost.LoadScene("LoadingScene");
			}
		}

		public static void Start(string scene)
		{
			Reset();
			Load(scene);
		}

		public static void Load(string scene)
		{
			EngineHost.LoadScene(scene);
		}

		/// <summary>
		/// A restart of the game: a fresh engine that keeps the PlayerPrefs folder, then the scene.
		/// </summary>
		public static void Restart(string scene)
		{
			EngineHost.Reset();
			Scenes.Register();
			Load(scene);
		}

		/// <summary>
		/// From the first scene to the title screen as the player goes: the save data loads behind
		/// the logos, a press goes on to the intro, a click shows the skip prompt and a second skips.
		/// </summary>
		public static void Boot()
		{
			Load("Initialise");
			bool saveDataLoaded = false;
			Get<SavingGUI>().OnLoadComplete.AddOnce(() => saveDataLoaded = true);
			Assert.True(RunUntil(() => saveDataLoaded && Get<ISceneLoader>().LoadInProgress(), 900));
			Run(120);
			Press(KeyCode.Space);
			Assert.True(RunUntil(() => Scene == "Intro", 300));
			Run(5);
			Click();
			Run(5);
			Click();
			Assert.True(RunUntil(() => Scene == "TitleScreen", 300));
			AssertNoExceptions();
		}

		/// <summary>
		/// Runs until the loader loads the scene, with no exception before it: what the level itself
		/// does once loaded is not looked at.
		/// </summary>
		public static bool RunUntilLoaded(string scene, int maxFrames)
		{
			bool loaded = false;
			SceneManager.sceneLoaded += (s, mode) => loaded |= s.name == scene;
			bool reached = RunUntil(() => { if (!loaded) AssertNoExceptions(); return loaded; }, maxFrames);
			return reached;
		}

		public static string Scene
		{
			get { return SceneManager.GetActiveScene().name; }
		}

		public static void Run(int frames)
		{
			EngineHost.Run(frames);
		}

		public static bool RunUntil(Func<bool> condition, int maxFrames = 3000)
		{
			return EngineHost.RunUntil(condition, maxFrames);
		}

		public static void Press(KeyCode key)
		{
			EngineHost.SetKey(key, true);
			EngineHost.Step();
			EngineHost.SetKey(key, false);
			EngineHost.Step();
		}

		public static void Click(int button = 0)
		{
			EngineHost.SetMouseButton(button, true);
			EngineHost.Step();
			EngineHost.SetMouseButton(button, false);
			EngineHost.Step();
		}

		/// <summary>
		/// What the context of the scene's bootstrap, or the persistent scene loader's, resolves.
		/// </summary>
		public static T Get<T>()
		{
			var context = (CrossContext)UnityEngine.Object.FindObjectOfType<ContextView>().context;
			return context.injectionBinder.GetInstance<T>();
		}

		public static T Get<T>(ContextView view)
		{
			return ((CrossContext)view.context).injectionBinder.GetInstance<T>();
		}

		public static void AssertNoExceptions()
		{
			Assert.Empty(EngineHost.Exceptions);
		}
	}
}
