// Stands in for the engine's UnityEngine.Application: a standalone player (not the editor); Quit ends
// the host's frame loop, and the level calls go to the SceneManager.
using System;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Application
	{
		public static bool isPlaying { get { return true; } }
		public static bool isEditor { get { return false; } }
		public static bool isMobilePlatform { get { return false; } }
		public static bool isConsolePlatform { get { return false; } }
		public static int targetFrameRate { get; set; }
		public static bool runInBackground { get; set; }
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
		public static string productName { get { return "Beldetra"; } }
		public static string version { get { return "1.0"; } }

		public static string dataPath
		{
			get { return Path.Combine(AppContext.BaseDirectory, "Beldetra_Data"); }
		}

		public static string streamingAssetsPath
		{
			get { return Path.Combine(dataPath, "StreamingAssets"); }
		}

		public static string persistentDataPath
		{
			get
			{
				// Unlike Unity, an environment variable can set this path; without it the path
				// falls back to a folder under the local application data.
				string fromEnvironment = Environment.GetEnvironmentVariable("BELDETRA_PERSISTENT_DATA");
				if (!string.IsNullOrEmpty(fromEnvironment))
				{
					return fromEnvironment;
				}
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Beldetra");
			}
		}

		public static string temporaryCachePath
		{
			get { return Path.Combine(Path.GetTempPath(), "Beldetra"); }
		}

		public static bool isQuitting { get; internal set; }

		public static void Quit()
		{
			if (isQuitting)
			{
				return;
			}
			isQuitting = true;
			PlayerLoop.Quit();
			PlayerPrefs.saveIfUsed();
		}

		public static void OpenURL(string url)
		{
			// Only logs the address, where Unity opens it with the system's handler.
			Debug.Log("Application.OpenURL: " + url);
		}

		public static string loadedLevelName { get { return SceneManager.GetActiveScene().name; } }
		public static int loadedLevel { get { return SceneManager.GetActiveScene().buildIndex; } }
		public static bool isLoadingLevel { get { return SceneManager.isLoading; } }
		public static int levelCount { get { return SceneManager.sceneCountInBuildSettings; } }

		public static void LoadLevel(string name) { SceneManager.LoadScene(name, LoadSceneMode.Single); }
		public static void LoadLevel(int index) { SceneManager.LoadScene(index, LoadSceneMode.Single); }
		public static void LoadLevelAdditive(string name) { SceneManager.LoadScene(name, LoadSceneMode.Additive); }
		public static void LoadLevelAdditive(int index) { SceneManager.LoadScene(index, LoadSceneMode.Additive); }
		public static AsyncOperation LoadLevelAsync(string name) { return SceneManager.LoadSceneAsync(name); }
		public static AsyncOperation LoadLevelAdditiveAsync(string name) { return SceneManager.LoadSceneAsync(name, LoadSceneMode.Additive); }
	}
}
