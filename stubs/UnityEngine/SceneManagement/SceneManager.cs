// Stands in for the engine's UnityEngine.SceneManagement.SceneManager: a scene is loaded by name or
// build index from what the host registered for it (see EngineHost); a single load destroys every root
// object that DontDestroyOnLoad doesn't keep, and the walkable ground baked for them; an additive load
// keeps them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		internal class SceneData
		{
			public string name;
			public int buildIndex;
			public bool isLoaded;
		}

		class PendingLoad
		{
			public string name;
			public LoadSceneMode mode;
			public AsyncOperation operation;
			public int framesWaited;
		}

		static readonly List<KeyValuePair<string, Action>> registered = new List<KeyValuePair<string, Action>>();
		static readonly Dictionary<int, SceneData> scenes = new Dictionary<int, SceneData>();
		static readonly List<PendingLoad> pending = new List<PendingLoad>();
		static int nextHandle = 1;
		static Scene activeScene;

		internal static Scene dontDestroyOnLoadScene;
		internal static Scene sceneBeingBuilt;

		public static event Action<Scene, LoadSceneMode> sceneLoaded;
		public static event Action<Scene> sceneUnloaded;
		public static event Action<Scene, Scene> activeSceneChanged;

		internal static SceneData dataOf(int handle)
		{
			SceneData data;
			return scenes.TryGetValue(handle, out data) ? data : null;
		}

		internal static void reset()
		{
			registered.Clear();
			scenes.Clear();
			pending.Clear();
			AI.NavMesh.ground.Clear();
			sceneLoaded = null;
			sceneUnloaded = null;
			activeSceneChanged = null;
			scenes[-1] = new SceneData { name = "DontDestroyOnLoad", buildIndex = -1, isLoaded = true };
			dontDestroyOnLoadScene = new Scene(-1);
			activeScene = sceneBeingBuilt = new Scene(0);
		}

		static SceneManager()
		{
			reset();
		}

		internal static void register(string name, Action build)
		{
			registered.RemoveAll(r => r.Key == name);
			registered.Add(new KeyValuePair<string, Action>(name, build));
		}

		internal static Action builderOf(string name)
		{
			return registered.First(r => r.Key == name).Value;
		}

		internal static bool isLoading { get { return pending.Count > 0; } }

		public static int sceneCount { get { return loadedScenes().Count(); } }

		public static int sceneCountInBuildSettings { get { return registered.Count; } }

		static IEnumerable<Scene> loadedScenes()
		{
			return scenes.Where(s => s.Key > 0 && s.Value.isLoaded).OrderBy(s => s.Key).Select(s => new Scene(s.Key));
		}

		public static Scene GetActiveScene()
		{
			return activeScene;
		}

		public static bool SetActiveScene(Scene scene)
		{
			if (!scene.isLoaded)
			{
				return false;
			}
			Scene previous = activeScene;
			activeScene = sceneBeingBuilt = scene;
			if (activeSceneChanged != null)
			{
				activeSceneChanged(previous, scene);
			}
			return true;
		}

		public static Scene GetSceneAt(int index)
		{
			return loadedScenes().ElementAt(index);
		}

		public static Scene[] GetAllScenes()
		{
			return loadedScenes().ToArray();
		}

		/// <summary>
		/// Only an exact name matches here, whereas Unity also accepts the scene's path as shown in
		/// the build settings, without its extension.
		/// </summary>
		public static Scene GetSceneByName(string name)
		{
			return loadedScenes().FirstOrDefault(s => s.name == name);
		}

		public static Scene GetSceneByBuildIndex(int buildIndex)
		{
			return loadedScenes().FirstOrDefault(s => s.buildIndex == buildIndex);
		}

		static string nameOf(int sceneBuildIndex)
		{
			return sceneBuildIndex >= 0 && sceneBuildIndex < registered.Count ? registered[sceneBuildIndex].Key : null;
		}

		public static void LoadScene(string sceneName)
		{
			LoadScene(sceneName, LoadSceneMode.Single);
		}

		public static void LoadScene(int sceneBuildIndex)
		{
			LoadScene(nameOf(sceneBuildIndex), LoadSceneMode.Single);
		}

		public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode)
		{
			LoadScene(nameOf(sceneBuildIndex), mode);
		}

		public static void LoadScene(string sceneName, LoadSceneMode mode)
		{
			if (canLoad(sceneName))
			{
				pending.Add(new PendingLoad { name = sceneName, mode = mode });
			}
		}

		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			return LoadSceneAsync(sceneName, LoadSceneMode.Single);
		}

		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
		{
			return LoadSceneAsync(nameOf(sceneBuildIndex), LoadSceneMode.Single);
		}

		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			if (!canLoad(sceneName))
			{
				return null;
			}
			var operation = new AsyncOperation();
			pending.Add(new PendingLoad { name = sceneName, mode = mode, operation = operation });
			return operation;
		}

		/// <summary>
		/// Unloads at once and returns a finished operation even when no loaded scene has that
		/// name, unlike Unity, which unloads over later frames and returns null for a scene that
		/// isn't valid.
		/// </summary>
		public static AsyncOperation UnloadSceneAsync(string sceneName)
		{
			var operation = new AsyncOperation();
			Scene scene = GetSceneByName(sceneName);
			if (scene.IsValid())
			{
				unload(scene);
			}
			operation.complete();
			return operation;
		}

		public static bool UnloadScene(string sceneName)
		{
			Scene scene = GetSceneByName(sceneName);
			if (!scene.IsValid())
			{
				return false;
			}
			unload(scene);
			return true;
		}

		static bool canLoad(string sceneName)
		{
			if (sceneName == null || registered.All(r => r.Key != sceneName))
			{
				Debug.LogError(string.Format("Scene '{0}' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.", sceneName));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Progress jumps straight to 0.9 on the first frame a load waits, while in Unity it climbs
		/// as the scene's data loads.
		/// </summary>
		internal static void advanceLoads()
		{
			foreach (PendingLoad load in pending.Where(p => p.operation != null).ToList())
			{
				load.framesWaited++;
				load.operation.progress = Math.Max(load.operation.progress, 0.9f);
			}
		}

		internal static bool performPendingLoad()
		{
			PendingLoad load = pending.FirstOrDefault(p => p.operation == null || (p.framesWaited > 0 && p.operation.allowSceneActivation));
			if (load == null)
			{
				return false;
			}
			pending.Remove(load);
			Load(load.name, load.mode);
			if (load.operation != null)
			{
				load.operation.complete();
			}
			return true;
		}

		/// <summary>
		/// The active scene is left as it is even when it is the one unloaded, whereas Unity then
		/// makes another loaded scene active.
		/// </summary>
		static void unload(Scene scene)
		{
			foreach (GameObject root in scene.GetRootGameObjects())
			{
				root.destroyNow();
			}
			scenes[scene.handle].isLoaded = false;
			if (sceneUnloaded != null)
			{
				sceneUnloaded(scene);
			}
		}

		internal static Scene Load(string sceneName, LoadSceneMode mode)
		{
			KeyValuePair<string, Action> entry = registered.First(r => r.Key == sceneName);
			if (mode == LoadSceneMode.Single)
			{
				foreach (Scene old in loadedScenes().ToList())
				{
					unload(old);
				}
				AI.NavMesh.ground.Clear();
			}
			var scene = new Scene(nextHandle++);
			scenes[scene.handle] = new SceneData { name = sceneName, buildIndex = registered.IndexOf(entry), isLoaded = true };
			Scene previous = activeScene;
			if (mode == LoadSceneMode.Single || !previous.isLoaded)
			{
				activeScene = scene;
				Time.levelLoadTime = Time.time;
			}
			sceneBeingBuilt = scene;
			PlayerLoop.BeginDeferringAwake();
			try
			{
				entry.Value();
			}
			finally
			{
				sceneBeingBuilt = activeScene;
				PlayerLoop.EndDeferringAwake();
			}
			if (activeScene != previous && activeSceneChanged != null)
			{
				activeSceneChanged(previous, activeScene);
			}
			if (sceneLoaded != null)
			{
				sceneLoaded(scene, mode);
			}
			return scene;
		}
	}
}
