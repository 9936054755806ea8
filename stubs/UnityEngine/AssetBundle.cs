// Stands in for the engine's asset bundles (AssetBundle, AssetBundleManifest and their requests), for the
// AssetBundleManager's stand-in: plain. A bundle loads only from a file that exists and holds no assets.
using System.IO;

namespace UnityEngine
{
	public class AssetBundle : Object
	{
		public static AssetBundle LoadFromFile(string path)
		{
			return File.Exists(path) ? new AssetBundle { name = Path.GetFileName(path) } : null;
		}

		public static AssetBundleCreateRequest LoadFromFileAsync(string path)
		{
			var request = new AssetBundleCreateRequest { assetBundle = LoadFromFile(path) };
			request.complete();
			return request;
		}

		public T LoadAsset<T>(string name) where T : Object
		{
			return null;
		}

		public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object
		{
			var request = new AssetBundleRequest();
			request.complete();
			return request;
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			isDestroyed = true;
		}
	}

	public class AssetBundleCreateRequest : AsyncOperation
	{
		public AssetBundle assetBundle { get; internal set; }
	}

	public class AssetBundleRequest : AsyncOperation
	{
		public Object asset { get { return null; } }
	}

	public class AssetBundleManifest : Object
	{
		public string[] GetAllAssetBundles() { return new string[0]; }
		public string[] GetAllDependencies(string assetBundleName) { return new string[0]; }
	}
}
