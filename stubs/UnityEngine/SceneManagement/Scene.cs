// Stands in for the engine's UnityEngine.SceneManagement.Scene: a loaded scene, known by its handle.
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal int handle;

		internal Scene(int handle)
		{
			this.handle = handle;
		}

		SceneManager.SceneData data { get { return SceneManager.dataOf(handle); } }

		public string name { get { return data == null ? null : data.name; } }
		/// <summary>
		/// The path is made from the name under a fixed folder, whereas Unity gives the scene
		/// asset's own project path.
		/// </summary>
		public string path { get { return data == null ? null : "Assets/Scenes/" + data.name + ".unity"; } }
		public int buildIndex { get { return data == null ? -1 : data.buildIndex; } }
		public bool isLoaded { get { return data != null && data.isLoaded; } }
		public int rootCount { get { return GetRootGameObjects().Length; } }

		public bool IsValid()
		{
			return data != null;
		}

		public GameObject[] GetRootGameObjects()
		{
			int me = handle;
			return PlayerLoop.Roots().Where(g => g.scene.handle == me).ToArray();
		}

		public static bool operator ==(Scene lhs, Scene rhs) { return lhs.handle == rhs.handle; }
		public static bool operator !=(Scene lhs, Scene rhs) { return lhs.handle != rhs.handle; }
		public override bool Equals(object other) { return other is Scene && ((Scene)other).handle == handle; }
		public override int GetHashCode() { return handle; }
	}

	public enum LoadSceneMode
	{
		Single = 0,
		Additive = 1
	}
}
